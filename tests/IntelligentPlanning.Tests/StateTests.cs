/*
 * Checks the draw store behind Class22 under a unique key, so no other test's data can collide:
 * two overlapping batches merge to three issues without duplicates, the newest come first and
 * clearing leaves zero.
 */
using System.Collections.Generic;
using IntelligentPlanning;
using Xunit;

public class StateTests
{
	[Fact]
	public void Class22_KeepsEachDrawOnceInIssueOrder_AndGivesTheNewestFirst()
	{
		string key = "T" + System.Guid.NewGuid().ToString("N");
		Assert.Equal(-1, Class22.smethod_10(key));
		Class22.smethod_7(new List<string> { "20240102-002\t2", "20240102-001\t1" }, key);
		Class22.smethod_7(new List<string> { "20240102-003\t3", "20240102-002\t2" }, key);
		Assert.Equal(3, Class22.smethod_10(key));
		Assert.Equal(new[] { "20240102-003\t3", "20240102-002\t2" }, Class22.smethod_9(key, 2));
		Class22.smethod_11(key);
		Assert.Equal(0, Class22.smethod_10(key));
	}

}
