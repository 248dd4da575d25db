namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Interface for a server.
    ///     A server represents a host and maintains the connection to the server if connected.
    /// </summary>
    [ComImport()]
    [GuidAttribute("7A6B9595-2088-49D7-97C1-DE19A1559254")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IServer {
        
        /// <summary>
        /// Initializes a connection to this server.
        /// </summary>
        [DispId(5)]
        void Connect();
        
        /// <summary>
        /// Closes the connection to this server.
        /// </summary>
        [DispId(6)]
        void Disconnect();
    }
}
