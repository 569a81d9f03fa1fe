/*
 * Describes two CG answers: the draw history and the current cycle. Both are wrapped in
 * data.lottery_detail to mirror the JSON path. The lists start empty, so a field absent from the
 * JSON leaves an empty list rather than null.
 */
using System.Collections.Generic;

namespace Models
{
	/// <summary>Draw history of a CG up/down game (lottery_detail.draw_result_history).</summary>
	public class CgOpenCode
	{
		public CgOpenCodeData data { get; set; }
	}

	public class CgOpenCodeData
	{
		public CgOpenCodeLotteryDetail lottery_detail { get; set; }
	}

	public class CgOpenCodeLotteryDetail
	{
		public List<CgOpenCodeDrawResultHistory> draw_result_history { get; set; } = new List<CgOpenCodeDrawResultHistory>();
	}

	public class CgOpenCodeDrawResultHistory
	{
		public string cycle_issue { get; set; }
		/// <summary>
		/// Each past issue carries its drawn values as strings, in the order the JSON lists them.
		/// </summary>
		public List<string> draw_result { get; set; } = new List<string>();
	}

	/// <summary>The current cycle of a CG game (lottery_detail.now_cycle).</summary>
	public class CgLotteryCycle
	{
		public CgLotteryCycleData data { get; set; }
	}

	public class CgLotteryCycleData
	{
		public CgLotteryCycleLotteryDetail lottery_detail { get; set; }
	}

	public class CgLotteryCycleLotteryDetail
	{
		public CgLotteryCycleNowCycle now_cycle { get; set; }
	}

	public class CgLotteryCycleNowCycle
	{
		/// <summary>
		/// The current cycle is identified by both an ID and an issue string.
		/// </summary>
		public string cycle_id { get; set; }
		public string cycle_issue { get; set; }
	}
}
