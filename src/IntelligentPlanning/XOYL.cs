/*
 * Names a platform that behaves exactly like FDYL; it overrides and adds nothing.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class XOYL : FDYL
    {
    }
}
