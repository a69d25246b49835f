namespace LordaNia
{
    internal class GTPModel
    {
    }
}
