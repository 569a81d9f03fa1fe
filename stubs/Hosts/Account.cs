// Stand-in part shared by the platform stand-ins: the one account of a platform, its balance, and bets settled against Draws.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hosts
{
	/// <summary>
	/// One bet, in the form every platform stand-in turns its own request into: for each position of
	/// the draw (0 = first number) the numbers bet on it. It wins when the drawn number of every
	/// listed position is among its numbers; a win pays Money x Odds.
	/// </summary>
	public class Bet
	{
		public string Lottery, Issue;
		public Dictionary<int, List<string>> Positions = new Dictionary<int, List<string>>();
		public decimal Money, Odds;
		public bool Settled, Won;
	}

	public class Account
	{
		public readonly string User = HttpHost.Setting("PlatformUser", "test01");

		public readonly string Password = HttpHost.Setting("PlatformPassword", "abc123");

		public decimal Balance = decimal.Parse(HttpHost.Setting("PlatformBalance", "10000"));

		public readonly List<Bet> Bets = new List<Bet>();

		private readonly HashSet<string> tokens = new HashSet<string>();

		/// <summary>A new session token for the right user and password, else null.</summary>
		public string Login(string user, string password)
		{
			if (user != User || password != Password)
			{
				return null;
			}
			lock (tokens)
			{
				string token = Guid.NewGuid().ToString("N");
				tokens.Add(token);
				return token;
			}
		}

		public bool IsLoggedIn(string token)
		{
			lock (tokens)
			{
				return !string.IsNullOrEmpty(token) && tokens.Contains(token.Replace("Bearer ", ""));
			}
		}

		/// <summary>Takes the bets' money from the balance; an error text when the issue is closed or money lacks, else null.</summary>
		public string Place(List<Bet> bets)
		{
			lock (Bets)
			{
				Settle();
				decimal total = bets.Sum(t => t.Money);
				if (bets.Count == 0 || total <= 0)
				{
					return "投注内容错误";
				}
				if (bets.Any(t => t.Issue != Draws.Next(t.Lottery).Item1))
				{
					return "该期已截止投注";
				}
				if (total > Balance)
				{
					return "余额不足";
				}
				Balance -= total;
				Bets.AddRange(bets);
				return null;
			}
		}

		/// <summary>Pays the bets whose issue has been drawn; call before reading the balance.</summary>
		public void Settle()
		{
			lock (Bets)
			{
				foreach (Bet bet in Bets.Where(t => !t.Settled))
				{
					if (Draws.Next(bet.Lottery).Item1 == bet.Issue)
					{
						continue;
					}
					string[] code = Draws.Code(bet.Lottery, bet.Issue).Split(',');
					bet.Won = bet.Positions.All(t => t.Key < code.Length && t.Value.Any(n => int.Parse(n) == int.Parse(code[t.Key])));
					bet.Settled = true;
					if (bet.Won)
					{
						Balance += bet.Money * bet.Odds;
					}
				}
			}
		}
	}
}
