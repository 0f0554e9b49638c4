using System;

namespace WelreLin.Helpers.FileAssociation
{
    #region Enums

    /// <summary>
    /// Members are single bits and combine with bitwise OR. For example, NoEdit | NoRemove is 0x18,
    /// and a stored value of 0x00010018 reads as OpenIsSafe | NoRemove | NoEdit. The uint base lets
    /// a raw registry DWORD be cast without sign trouble, even with the high bits set. No member
    /// holds 0x4000 or 0x80000. Such bits survive a cast unchanged and show up as a number rather
    /// than a name. None is zero, so HasFlag(None) is true for every value. Test for no flags by
    /// comparing with None directly.
    /// </summary>
    [Flags]
    public enum CustomEditFlags : uint
    {
        /// <summary>
        /// Specifies no defined behavior.
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Specifies that the value of pszExtra is a list of extensions to exclude from the association.
        /// </summary>
        Exclude = 0x00000001,
        /// <summary>
        /// Do not show the Properties dialog for this file type. If this flag is lit, 
        /// AssocQueryKey with the ASSOCKEY_SHELLEXECCLASS key type returns the ProgID from the file association.
        /// </summary>
        Show = 0x00000002,
        /// <summary>
        /// The value of pszExtra is a handle of a key with the additional verbs and DropTarget
        /// keys under it, and the (Default) value of the key points to the ProgID for which
        /// to edit. If this flag is set, do not open the Associations property page.
        /// </summary>
        HasExtension = 0x00000004,
        /// <summary>
        /// The new verb cannot be added to the context menu of the file type.
        /// </summary>
        NoEdit = 0x00000008,
        /// <summary>
        /// The existing verbs cannot be removed from the context menu of the file type.
        /// </summary>
        NoRemove = 0x00000010,
        /// <summary>
        /// No new verbs can be typed.
        /// </summary>
        NoNewVerb = 0x00000020,
        /// <summary>
        /// User cannot change existing verbs.
        /// </summary>
        NoEditVerb = 0x00000040,
        /// <summary>
        /// User may remove verbs, but may not delete.
        /// </summary>
        NoRemoveVerb = 0x00000080,
        /// <summary>
        /// User cannot change the description of the type.
        /// </summary>
        NoEditDesc = 0x00000100,
        /// <summary>
        /// User cannot change the icon.
        /// </summary>
        NoEditIcon = 0x00000200,
        /// <summary>
        /// User cannot change the contents of the Open action.
        /// </summary>
        NoEditDflt = 0x00000400,
        /// <summary>
        /// User cannot change the command of a selected verb.
        /// </summary>
        NoEditVerbCmd = 0x00000800,
        /// <summary>
        /// User cannot change the application of a selected verb. 
        /// The path to the application is not protected, only the name.
        /// </summary>
        NoEditVerbExe = 0x00001000,
        /// <summary>
        /// User cannot change the DDE message associated with a specified verb.
        /// </summary>
        NoDDE = 0x00002000,
        /// <summary>
        /// User cannot change the Multipurpose Internet Mail Extensions (MIME) type associated with a type.
        /// </summary>
        NoEditMIME = 0x00008000,
        /// <summary>
        /// Registered application is treated as safe for executing.
        /// </summary>
        OpenIsSafe = 0x00010000,
        /// <summary>
        /// Registered application treated as unsafe for executing. Should override, for example,
        /// security policies that allow administrators to set safe and unsafe applications.
        /// </summary>
        AlwaysUnsafe = 0x00020000,
        /// <summary>
        /// When resolving an extension, use the real extension rather than the PERCEIVEDTYPE. 
        /// See the flag in the SHFILEINFO structure.
        /// </summary>
        AlwaysShowExtension = 0x00040000,
        /// <summary>
        /// Do not allow files with this extension to be added to user's most recently used documents list.
        /// </summary>
        NoRecentDocuments = 0x00100000,
    }

    /// <summary>
    /// The perceived type of a file extension lists the "class" of the extension. 
    /// An application for creating one type of file can open any of the related file extensions.
    /// </summary>
    public enum CustomPerceivedTypes
    {
        /// <summary>
        /// No perceived type.
        /// </summary>
        None = 0,
        /// <summary>
        /// Image file type.
        /// </summary>
        Image = 1,
        /// <summary>
        /// Text file type.
        /// </summary>
        Text = 2,
        /// <summary>
        /// Audio file type.
        /// </summary>
        Audio = 3,
        /// <summary>
        /// Video file type.
        /// </summary>
        Video = 4,
        /// <summary>
        /// Compressed file type.
        /// </summary>
        Compressed = 5,
        /// <summary>
        /// This file type is a bit special, since in reality it has no perceived type. 
        /// However, Microsoft has defined it to be a type of its own.
        /// </summary>
        System = 6,
    }

    #endregion
}
