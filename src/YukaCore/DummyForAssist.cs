/*
 * Adds nothing to DummyForHuman and inherits its name and behaviour unchanged.
 */
namespace YukaCore
{
	public class DummyForAssist : DummyForHuman
	{
		public DummyForAssist() {
		}
	}
}
