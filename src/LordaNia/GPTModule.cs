/*
 * Keeps the current GPTModel in one static field that the whole program shares; it starts as null.
 */
namespace LordaNia
{
    internal static class GPTModule
    {
        public static GPTModel CurrentGPTSetting;
    }
}
