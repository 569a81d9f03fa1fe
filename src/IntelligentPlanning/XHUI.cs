/*
 * Specializes DDYL only by supplying its own Key value.
 */
namespace IntelligentPlanning
{
    public class XHUI : DDYL
    {
        protected override string Key
        {
            get
            {
                return "YOUR_XHUI_KEY";
            }
        }
    }
}
