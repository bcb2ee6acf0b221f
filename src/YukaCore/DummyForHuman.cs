/*
 * Stands in for a human player, overriding only Name, so the inherited Evaluate and NewCopy still
 * throw.
 */
namespace YukaCore
{
	/// <summary>
	/// 人間が対話で打つために使うダミーエバリュエーター。
	/// </summary>
	public class DummyForHuman : EvaluateBase
	{
		public DummyForHuman() {
		}

		#region IEvaluater メンバ

		public override string Name {
			get { return "あなた"; }
		}

		#endregion
	}
}
