/*
 * Static string fields with no logic, shared across the assembly; nothing here initializes, locks
 * or validates them.
 */
namespace LordaNia
{
    internal static class AttachmentModule
    {
        public static string ReturnedCatalogFileName;
    }

    /// <summary>
    /// Every field starts as null until some code assigns it.
    /// </summary>
    internal static class CefSharpModule
    {
        public static string NumberCheckedList;
        public static string SentMessageslist;
        public static string ReceivedMessages;
        public static string allReceivedMessage;
        public static string GroupsParticipant;
    }
}
