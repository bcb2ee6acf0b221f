/*
 * An engine whose depth-0 score is the edge term around empty corners, plus the fixed-disc
 * difference << 24, plus 65536 for each disc the opponent has over the mover. Near an empty corner
 * it scores an occupied X square, or else a run of one colour that starts beside the corner, and
 * runs that reach the border score 0.
 */
namespace YukaCore
{
	/// <summary>
	/// ブラウザ時代に最初に作成した評価関数を基に作成されたエンジン。
	/// </summary>
	public sealed class EvaluateMiddle : CheckAccureDiscs
	{
		#region IEvaluater メンバ

		public override string Name {
			get {
				return "明菜";
			}
		}

		public override string Comments {
			get {
				return "中級－";
			}
		}

		public override EvaluateBase NewCopy() {
			EvaluateMiddle evf = new EvaluateMiddle();
			evf.CopyFrom(this);
			return evf;
		}

		private int EvaluateAllCorner() {
			return EvaluateACorner(10, 9, 1) + EvaluateACorner(73, -9, 1) + EvaluateACorner(17, 9, -1) + EvaluateACorner(80, -9, -1);
		}

		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {
			if(board[corner] == pEmpty) {
				return EvaluateOpenCorner(corner, scanDirection1, scanDirection2) + EvaluateOpenCorner(corner, scanDirection2, scanDirection1);
			} else {
				return 0;
			}
		}

		private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {
			int runLength;
			int pointer;
			byte cornerNear;
			byte color;

			// Both orientations reach the same X square, so an occupied X counts 0x800000 twice, 1
			// << 24 in all, against its owner.
			cornerNear = board[corner + scanDirectionMajor + scanDirectionMinor];
			if(cornerNear != pEmpty) {
				int result2;
				result2 = -0x0800000;
				if(cornerNear != turn) {
					return -result2;
				} else {
					return result2;
				}
			}
			color = board[corner + scanDirectionMajor];
			runLength = 0;
			if(color != pEmpty) {
				runLength = 1;
				for(pointer = corner + scanDirectionMajor * 2; board[pointer] == color; pointer += scanDirectionMajor) {
					++runLength;
				}
				if(board[pointer] == pWall) {
					return 0;
				}
			}
			if(runLength == 0) {
				return 0;
			}
			int result;
			// Example: a run of 6 by the mover gives +1 << 23 = 8388608, and a shorter run gives
			// -2 << 23 = -16777216.
			if(runLength == 6) {
				result = +1;
			} else {
				result = -2;
			}
			if(color != turn) {
				result = -result;
			}
			return result << 23;
		}


		public override int Evaluate() {
			if(this.counts[turn] == 0) {
				return -max_score_value;
			}
			if(this.counts[Enemy] == 0) {
				return max_score_value;
			}
			this.CountAccure();
			int eval = EvaluateAllCorner() + ((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24) +
				((counts[Enemy] - counts[turn]) << 16);
			return eval;
		}
		#endregion
	}
}
