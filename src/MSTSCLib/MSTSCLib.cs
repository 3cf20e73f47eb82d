using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;


namespace MSTSCLib
{
    /// <summary>
    /// Embedded interop type; the GUID and DispId must match the RDP control's type library or
    /// calls bind to the wrong member.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("92B4A539-7115-4B7C-A5A9-E5D9EFC2780A")]
    public interface IMsRdpClient : IMsTscAx
    {
        /// <summary>
        /// Redeclared with new to hide the base member; 0 means not connected.
        /// </summary>
        [DispId(6)]
        new short Connected { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
    }

    /// <summary>
    /// IUnknown-based, so members are called through the vtable and the declaration order must
    /// match the native interface.
    /// </summary>
    [ComImport, Guid("B3378D90-0728-45C7-8ED7-B6159FB92219"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMsRdpClientNonScriptable3 : IMsRdpClientNonScriptable2
    {
        /// <summary>
        /// Controls whether the client may ask the user for credentials.
        /// </summary>
        [DispId(15)] bool PromptForCredentials { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Also IUnknown-based; only the member used here is declared.
    /// </summary>
    [ComImport, Guid("4F6996D5-D7B1-412C-B0FF-063718566907"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier]
    public interface IMsRdpClientNonScriptable5 : IMsRdpClientNonScriptable4
    {
        /// <summary>
        /// Set to false when credentials are supplied up front and no prompt should appear.
        /// </summary>
        [DispId(41)] bool AllowPromptingForCredentials { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Values must match the native codes; licensing codes start at 0x100 and protocol-independent
    /// ones span 0x1000 to 0x7fff.
    /// </summary>
    [TypeIdentifier("8c11efa1-92c3-11d1-bc1e-00c04fa31489", "MSTSCLib.ExtendedDisconnectReasonCode")]
    public enum ExtendedDisconnectReasonCode
    {
        // Summary:
        //     No additional information is available.
        exDiscReasonNoInfo = 0,
        //
        // Summary:
        //     RDP API initiated it.
        exDiscReasonAPIInitiatedDisconnect = 1,
        //
        // Summary:
        //     RDP API initiated logoff.
        exDiscReasonAPIInitiatedLogoff = 2,
        //
        // Summary:
        //     Server disconnected RDP connection.
        exDiscReasonServerIdleTimeout = 3,
        //
        // Summary:
        //     Server disconnected RDP connection.
        exDiscReasonServerLogonTimeout = 4,
        //
        // Summary:
        //     Server disconnected RDP connection.
        exDiscReasonReplacedByOtherConnection = 5,
        //
        // Summary:
        //     Server disconnected RDP connection.
        exDiscReasonOutOfMemory = 6,
        //
        // Summary:
        //     Server denied the connection. (w/o classifying the reason)
        exDiscReasonServerDeniedConnection = 7,
        //
        // Summary:
        //     Server is FIPS capable. Client is NOT. Disconnecting.
        exDiscReasonServerDeniedConnectionFips = 8,
        //
        // Summary:
        //     Need higher privileges to connect.
        exDiscReasonServerInsufficientPrivileges = 9,
        //
        // Summary:
        //     Need fresh credentials
        exDiscReasonServerFreshCredsRequired = 10,
        //
        // Summary:
        //     General Licensing issue
        exDiscReasonLicenseInternal = 0x100,
        // Summary:
        //     Client is missing licensing server configuration
        exDiscReasonLicenseNoLicenseServer = 0x101,
        //
        // Summary:
        //     WinSE either has a license and doesn't need to send packets, or it doesn't have
        //     a license and has nothing to send.
        exDiscReasonLicenseNoLicense = 0x102,
        //
        // Summary:
        //     Bad client msg
        exDiscReasonLicenseErrClientMsg = 0x103,
        // Summary:
        //     hwid doesn't match software license
        exDiscReasonLicenseHwidDoesntMatchLicense = 0x104,
        //
        // Summary:
        //     Bad client license
        exDiscReasonLicenseErrClientLicense = 0x105,
        //
        // Summary:
        //     Client/Server Unable to communicate, client can't finish training
        exDiscReasonLicenseCantFinishProtocol = 0x106,
        //
        // Summary:
        //     Client ended Licensing protocol prematurely (client state != LS_TERMINATED),
        //     and no error was set
        exDiscReasonLicenseClientEndedProtocol = 0x107,
        //
        // Summary:
        //     Internal Encryption error in client while encrypting challenge response
        exDiscReasonLicenseErrClientEncryption = 0x108,
        //
        // Summary:
        //     Client was issued a license/token it can't upgrade
        exDiscReasonLicenseCantUpgradeLicense = 0x109,
        //
        // Summary:
        //     Server configured not to issue new licenses
        exDiscReasonLicenseNoRemoteConnections = 0x10a,
        //
        // Summary:
        //     Server tried to create license directory or license store key, but didn't have
        //     access
        exDiscReasonLicenseCreatingLicStoreAccDenied = 0x10b,
        //
        // Summary:
        //     RDP Encryption package: The password provided by the user was denied by the server
        //     for being easily guessed.
        exDiscReasonRdpEncInvalidCredentials = 0x300,

        //
        // Summary:
        //     Start of protocol independent codes
        exDiscReasonProtocolRangeStart = 0x1000,
        //
        // Summary:
        //     End of protocol independent codes
        exDiscReasonProtocolRangeEnd = 0x7fff,
    }
}

namespace ViewerX
{
    /// <summary>
    /// Values follow declaration order from 0 and must match the viewer's type library.
    /// </summary>
    [TypeIdentifier("2864468c-765f-4ef3-b8cf-42666c92b545", "ViewerX.ColorDepth")]
    public enum ColorDepth
    {
        /// <summary>
        /// Full color depth; the rest reduce the palette to 256, 64 or 8 colors.
        /// </summary>
        COLOR_FULL,
        COLOR_256,
        COLOR_64,
        COLOR_8,
    }

    [TypeIdentifier("2864468c-765f-4ef3-b8cf-42666c92b545", "ViewerX.CursorMode")]
    public enum CursorMode
    {
        /// <summary>
        /// Cursor handling choices: drawn locally, left to the remote side, or remote cursor
        /// hidden.
        /// </summary>
        CM_TRACK_LOCALLY,
        CM_REMOTE_DEAL,
        CM_DONT_SHOW_REM,
    }

    [TypeIdentifier("2864468c-765f-4ef3-b8cf-42666c92b545", "ViewerX.ScreenStretchMode")]
    public enum ScreenStretchMode
    {
        /// <summary>
        /// NONE keeps native size, FREE fills the window, ASPECT scales but keeps proportions.
        /// </summary>
        SSM_NONE,
        SSM_FREE,
        SSM_ASPECT,
    }

    /// <summary>
    /// Explicit values are the RFB encoding numbers sent on the wire, so gaps such as 1 and 3 must
    /// stay.
    /// </summary>
    [TypeIdentifier("2864468c-765f-4ef3-b8cf-42666c92b545", "ViewerX.VNCEncoding")]
    public enum VNCEncoding
    {
        RFB_RAW = 0,
        RFB_RRE = 2,
        RFB_CORRE = 4,
        RFB_HEXTILE = 5,
        RFB_ZLIB = 6,
        RFB_TIGHT = 7,
        RFB_ZLIBHEX = 8,
        RFB_ULTRA = 9,
        RFB_ZRLE = 16,
        RFB_ZYWRLE = 17,
    }

    /// <summary>
    /// Chooses VNC password login or Windows account login.
    /// </summary>
    [TypeIdentifier("2864468c-765f-4ef3-b8cf-42666c92b545", "ViewerX.ViewerLoginType")]
    public enum ViewerLoginType
    {
        VLT_VNC,
        VLT_MSWIN,
    }
}
