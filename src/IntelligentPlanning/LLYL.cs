/*
 * Declares LLYL as a TMYL subclass that adds no members of its own.
 */
namespace IntelligentPlanning
{
    public class LLYL : TMYL
    {
    }
}
