/*
 * An engine whose depth-0 score is always 0, so Max separates moves only by terminal disc
 * differences; copies carry only GameContext state.
 */
namespace YukaCore
{
	public class EvaluateBeginner : EvaluateBase
	{
		#region IEvaluater メンバ

		public override string Name {
			get {
				return "今日子";
			}
		}

		public override string Comments {
			get {
				return "初心者:ランダムに打ちます";
			}
		}

		public override EvaluateBase NewCopy() {
			EvaluateBeginner evf = new EvaluateBeginner();
			evf.CopyFromGC(this);
			return evf;
		}

		public override int Evaluate() {
			return 0;
		}
		#endregion
	}
}
