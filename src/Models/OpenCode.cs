using System;
using System.Collections.Generic;

namespace Models
{
	/// <summary>A page of draws from the program's server (/api/opencode/{lottery}/{total}/{page}).</summary>
	public class OpenCode
	{
		public int current { get; set; }
		public int total { get; set; }
		public List<OpenCodeData> Data { get; set; } = new List<OpenCodeData>();
	}

	public class OpenCodeData
	{
		public string issue { get; set; }
		public string code { get; set; }
	}

	/// <summary>An entry of the execution history tab (执行历程).</summary>
	public class ExecutionHistory
	{
		public string Type { get; set; }
		public string Message { get; set; }
		public DateTime DateTime { get; set; }
	}

	/// <summary>DZYL's systemRatio setting: currency → ratio.</summary>
	public class DzSystemRatio
	{
		public Dictionary<string, decimal> ratios { get; set; } = new Dictionary<string, decimal>();
	}
}
