/*
 * Builds QTOLibrary's event provider by reflection around a connection point the test implements
 * itself. It then adds and removes handlers and fires events through the sinks the provider
 * advised. It counts connection-point lookups, advised sinks and unadvised cookies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using QTOLibrary;
using Xunit;

namespace PodLift.Tests {
	/// <summary>
	/// QTOLibrary's event provider and sink, against a connection point of the test's own.
	/// </summary>
	public class EventProviderTests {
		/// <summary>
		/// Plays both container and point. It counts lookups, keeps each advised sink, and hands
		/// out the sink count as the cookie (1, then 2), recording each cookie unadvised.
		/// </summary>
		private class ConnectionPoint : UCOMIConnectionPointContainer, UCOMIConnectionPoint {
			public int found;
			public List<object> sinks = new List<object>();
			public List<int> unadvised = new List<int>();

			public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) {
				// The provider must ask for the _IQTObjectEvents interface.
				Assert.Equal(typeof(_IQTObjectEvents).GUID, riid);
				found++;
				ppCP = this;
			}

			public void Advise(object pUnkSink, out int pdwCookie) {
				sinks.Add(pUnkSink);
				pdwCookie = sinks.Count;
			}

			public void Unadvise(int dwCookie) {
				unadvised.Add(dwCookie);
			}

			public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
			public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
			public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotSupportedException(); }
		}

		[Fact]
		public void EachHandlerGetsItsOwnSinkAndTheLastRemovalReleasesTheConnectionPoint() {
			ConnectionPoint point = new ConnectionPoint();
			Type provider = typeof(_IQTObjectEvents).Assembly.GetType("QTOLibrary._IQTObjectEvents_EventProvider");
			// The provider type is not public, so it is created with NonPublic binding, passing
			// the container to its constructor.
			_IQTObjectEvents_Event events = (_IQTObjectEvents_Event) Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { point }, null);
			int heard = 0;
			_IQTObjectEvents_QTEventEventHandler onEvent = (int eventClass, int eventID, int flags, QTEventObject eventObject, ref bool cancel) => {
				heard += eventID;
				cancel = true;
			};
			_IQTObjectEvents_ErrorEventHandler onError = errorCode => heard += 100 * errorCode;
			// removing before any handler was added changes nothing
			events.QTEvent -= onEvent;
			events.Error -= onError;
			Assert.Equal(0, point.found);
			events.QTEvent += onEvent;
			events.Error += onError;
			Assert.Equal(1, point.found);
			// One lookup serves both handlers, yet each handler gets its own sink.
			Assert.Equal(2, point.sinks.Count);

			bool cancelled = false;
			foreach (_IQTObjectEvents sink in point.sinks) {
				sink.QTEvent(1, 7, 0, null, ref cancelled);
				sink.Error(3);
			}
			// Each sink forwards only its own event: 7 from QTEvent plus 100 × 3 from Error gives
			// 307, not twice that.
			Assert.Equal(307, heard);
			// The handler's ref assignment reaches the caller's variable.
			Assert.True(cancelled);

			events.QTEvent -= onEvent;
			// Removing onEvent unadvises cookie 1, the sink advised first.
			Assert.Equal(new[] { 1 }, point.unadvised);
			// The last removal releases the connection point as a COM object, which the runtime
			// refuses for this managed one.
			Assert.Throws<ArgumentException>(() => events.Error -= onError);
			Assert.Equal(new[] { 1, 2 }, point.unadvised);
		}
	}
}
