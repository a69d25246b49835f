/*
 * Declares an empty class that GPTModule keeps as the current GPT setting.
 */
namespace LordaNia
{
    internal class GPTModel
    {
    }
}
