/*
 * Checks that BuildJumpList returns true only on its first call, and that IsJumpListCreated stays
 * true afterwards.
 */
using App.Dialogs;
using Xunit;

public class JumpListBuilderTests
{
	[Fact]
	public void JumpListIsBuiltOnce()
	{
		Assert.True(JumpListBuilder.BuildJumpList());
		Assert.True(JumpListBuilder.IsJumpListCreated);
		Assert.False(JumpListBuilder.BuildJumpList());
		Assert.True(JumpListBuilder.IsJumpListCreated);
	}
}
