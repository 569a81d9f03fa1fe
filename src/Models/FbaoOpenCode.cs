/*
 * One FBAO answer carries both the current cycle and past results under data.LotteryGame.
 */
using System.Collections.Generic;

namespace Models
{
	/// <summary>Answer of the FBAO family's GetLotteryCycle query.</summary>
	public class FbaoOpenCode
	{
		public FbaoOpenCodeData data { get; set; }
	}

	public class FbaoOpenCodeData
	{
		public FbaoLotteryGame LotteryGame { get; set; }
	}

	public class FbaoLotteryGame
	{
		public lottery_cycle_now lottery_cycle_now { get; set; }
		/// <summary>
		/// Starts empty when the field is absent, unlike the result lists of each entry, which stay
		/// null when missing.
		/// </summary>
		public List<lottery_result_history> lottery_result_history { get; set; } = new List<lottery_result_history>();
	}

	public class lottery_cycle_now
	{
		public string now_cycle_id { get; set; }
		public string now_cycle_value { get; set; }
		/// <summary>
		/// Not pre-initialised, so it is null when the JSON omits it.
		/// </summary>
		public List<string> last_cycle_game_result { get; set; }
	}

	public class lottery_result_history
	{
		public string cycle_value { get; set; }
		/// <summary>
		/// Null when the JSON omits it; there is no default list here.
		/// </summary>
		public List<string> game_result { get; set; }
	}
}
