/*
 * One draw record: game code, issue number, draw time and winning numbers, all kept as strings.
 */
namespace IntelligentPlanning
{
    public class TmylOpenCode
    {
        public string gameCode { get; set; }

        public string numero { get; set; }

        public string winningTime { get; set; }

        public string winNo { get; set; }
    }
}
