/*
 * Checks that the client kit's event provider, built by reflection around a fake connection point,
 * gives back the cookie of every handler still subscribed when it is disposed. Connections plays
 * both the container and the point, so whichever interface the provider asks for, it reaches the
 * one object that hands out and records cookies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using DVRClientKitModule;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    public class EventProviderTests
    {
        /// <summary>A connection point that hands out cookies and records the ones given back.</summary>
        private class Connections : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Cookies passed to Unadvise, kept in call order.
            /// </summary>
            public readonly List<int> Unadvised = new List<int>();
            /// <summary>
            /// Starts at 40, so the first Advise returns 41 and the second 42, the values the test
            /// expects back.
            /// </summary>
            private int cookie = 40;

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            /// <summary>
            /// Every interface id resolves to this object, so every event kind the provider
            /// subscribes goes through it.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { ppCP = this; }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++cookie; }
            public void Unadvise(int dwCookie) { Unadvised.Add(dwCookie); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Disposing the kit's event provider unadvises the handlers that are still subscribed.
        /// </summary>
        [Fact]
        public void DisposeUnadvisesRemainingHandlers()
        {
            Connections connections = new Connections();
            // The provider type is looked up by name in the kit's assembly and built with the
            // container as its constructor argument.
            Type type = typeof(ICkServer).Assembly.GetType("DVRClientKitModule._DVRClientKitEvents_EventProvider");
            object provider = Activator.CreateInstance(type, connections);
            // Each add_ call advises once and takes the next cookie: OnMotion gets 41,
            // OnServerConnected 42.
            type.GetMethod("add_OnMotion").Invoke(provider, new object[] { new _DVRClientKitEvents_OnMotionEventHandler(device => { }) });
            type.GetMethod("add_OnServerConnected").Invoke(provider, new object[] { new _DVRClientKitEvents_OnServerConnectedEventHandler((server, status) => { }) });

            ((IDisposable)provider).Dispose();

            // Both cookies come back, in subscription order.
            Assert.Equal(new[] { 41, 42 }, connections.Unadvised);
        }
    }
}
