/*
 * Checks that update_traffic_situation sets traffic_movement from score: 0 at 50, 1 at 51, 2 at
 * 251, and still 2 when score drops back to 50.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class global_haldler_tests
{
	[Fact]
	public void traffic_level_rises_past_50_and_250_and_holds_below()
	{
		global_haldler.traffic_movement = 0;
		int[,] score_then_level = { { 50, 0 }, { 51, 1 }, { 251, 2 }, { 50, 2 } };
		for (int i = 0; i < 4; i++)
		{
			global_haldler.score = score_then_level[i, 0];
			global_haldler.update_traffic_situation();
			Assert.Equal(score_then_level[i, 1], global_haldler.traffic_movement);
		}
	}
}
