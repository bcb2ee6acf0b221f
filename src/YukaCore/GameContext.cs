/*
 * Keeps a reversi position in a 91-cell array whose wall border stops every ray without bounds
 * checks. Alongside the board it keeps disc counts, a table of empty squares and a move history
 * indexed by empty-square count. FastReverse flips discs, updates the counts, moves the played
 * square out of the empty table and hands over the turn; Pass and MustBePassed cover a side with
 * no move. BuildFromGC replays another context's history through the virtual Reverse, so derived
 * state is rebuilt, while CopyFromGC copies the arrays directly. Exact is a negamax alpha-beta
 * search to the end of the game on copies of the position.
 */
using System;

namespace YukaCore {
	/// <summary>
	/// 盤面、手番、着手履歴を保持します。board has 91 cells, index = (col + 1) + (row + 1) * 9;
	/// every cell off the 8 x 8 squares is a wall.
	/// </summary>
	public class GameContext {
		protected const byte pEmpty = 0;
		protected const byte pWall = 3;

		// 勝利者またはその時点の石差
		protected const int max_score_value = 0x40000000;

		/// <summary>
		/// The 8 neighbour offsets; DirectionTable[i + 4] == -DirectionTable[i].
		/// </summary>
		protected static readonly int[] DirectionTable = new int[] { -10, -9, -8, -1, 10, 9, 8, 1 };

		// 0 空き、1 黒、2 白、3 壁
		protected byte[] board;
		protected byte turn;
		// counts[0] 空きマス数、counts[1] 黒、counts[2] 白
		protected int[] counts;
		// 先頭の counts[0] 個が空きマス
		protected int[] spaceTable;
		// 着手履歴: 打った時点の空きマス数で引く
		protected int[] history;
		/// <summary>
		/// Counts consecutive passes. Any move resets it to 0, and Exact treats a second pass in a
		/// row as the end of the game.
		/// </summary>
		protected int passCount;

		// コンストラクタ
		/// <summary>
		/// Only allocates; Init is virtual and is left to the caller.
		/// </summary>
		public GameContext() {
			// 91 is 10 rows of 9 plus one. With a1 at 10 and h8 at 80, a step of up to 10 from any
			// square lands inside the array: 80 + 10 = 90 and 10 - 10 = 0.
			board = new byte[91];
			counts = new int[3];
			spaceTable = new int[60];
			history = new int[61];
		}

		/// <summary>
		/// 初期配置にします。黒が先手です。
		/// </summary>
		public virtual void Init() {
			int n = 0;
			for(int i = 0; i < 91; ++i) {
				board[i] = pWall;
			}
			for(int row = 0; row < 8; ++row) {
				for(int col = 0; col < 8; ++col) {
					board[Move(row, col)] = pEmpty;
				}
			}
			board[Move(3, 3)] = 2;
			board[Move(4, 4)] = 2;
			board[Move(3, 4)] = 1;
			board[Move(4, 3)] = 1;
			for(int row = 0; row < 8; ++row) {
				for(int col = 0; col < 8; ++col) {
					if(board[Move(row, col)] == pEmpty) {
						spaceTable[n++] = Move(row, col);
					}
				}
			}
			counts[0] = n;
			counts[1] = 2;
			counts[2] = 2;
			turn = 1;
			passCount = 0;
			Array.Clear(history, 0, history.Length);
		}

		public byte Turn {
			get {
				return turn;
			}
		}

		public byte Enemy {
			get {
				return EnemyOf(turn);
			}
		}

		/// <summary>
		/// 1 and 2 swap; 0 gives 3, which is no colour.
		/// </summary>
		public static byte EnemyOf(byte color) {
			return (byte)(3 - color);
		}

		public int SpaceCount {
			get {
				return counts[0];
			}
		}

		public int SpaceTable(int n) {
			return spaceTable[n];
		}

		public int Counts(int color) {
			return counts[color];
		}

		public int PassCount {
			get {
				return passCount;
			}
		}

		public static int Move(int row, int col) {
			// For example, a1 (row 0, col 0) is 10 and h8 is 80. Row and Col undo this: 80 / 9 - 1
			// = 7 and 80 % 9 - 1 = 7.
			return (col + 1) + (row + 1) * 9;
		}

		public static int Row(int move) {
			return move / 9 - 1;
		}

		public static int Col(int move) {
			return move % 9 - 1;
		}

		public byte Board(int row, int col) {
			return board[Move(row, col)];
		}

		public byte Board(int move) {
			return board[move];
		}

		/// <summary>
		/// 棋譜用の表記、例えば "f5"（列の文字と行の番号）。
		/// </summary>
		public static string StrMove(int move) {
			// For example, move 10 gives 'a' + 0 and 0 + 1, which is "a1".
			return "" + (char)('a' + Col(move)) + (Row(move) + 1);
		}

		// color の石を move に置いたとき、direction の方向に返る石の数
		private int CountFlips(int move, byte color, int direction) {
			byte enemy = EnemyOf(color);
			int n = 0;
			int pointer = move + direction;
			// The walk passes over enemy discs and is stopped by the wall border. If it ends on an
			// empty square or a wall, the result is 0.
			while(board[pointer] == enemy) {
				pointer += direction;
				++n;
			}
			return board[pointer] == color ? n : 0;
		}

		public bool Feasible(int move, byte color, int direction) {
			return CountFlips(move, color, direction) > 0;
		}

		public bool Feasible(int move, byte color) {
			if(board[move] != pEmpty) {
				return false;
			}
			for(int i = 0; i < 8; ++i) {
				if(Feasible(move, color, DirectionTable[i])) {
					return true;
				}
			}
			return false;
		}

		public bool Feasible(int move) {
			return Feasible(move, turn);
		}

		/// <summary>
		/// 手番側が move に打ったときに返る石の数。盤面は変えません。
		/// </summary>
		public int CountReverse(int move) {
			int n = 0;
			if(board[move] == pEmpty) {
				for(int i = 0; i < 8; ++i) {
					n += CountFlips(move, turn, DirectionTable[i]);
				}
			}
			return n;
		}

		/// <summary>
		/// 手番側が move に打ち、手番を渡します。打てない場所なら何も変えずに 0 を返します。
		/// </summary>
		/// <returns>ひっくり返した石の数</returns>
		public int FastReverse(int move) {
			if(board[move] != pEmpty) {
				return 0;
			}
			int status = 0;
			for(int i = 0; i < 8; ++i) {
				int direction = DirectionTable[i];
				int pointer = move + direction;
				// CountFlips runs before anything in this direction is written. The eight rays
				// from one square share no cells, so flips along one ray never change another
				// ray's count.
				for(int n = CountFlips(move, turn, direction); n > 0; --n) {
					board[pointer] = turn;
					pointer += direction;
					++status;
				}
			}
			// No flips means nothing was written, so the position is left exactly as it was.
			if(status == 0) {
				return 0;
			}
			byte enemy = Enemy;
			board[move] = turn;
			// The mover gains the flipped discs plus the placed one. For example, 3 flips add 4 to
			// the mover and take 3 from the enemy.
			counts[turn] += status + 1;
			counts[enemy] -= status;
			// The move is stored at the empty count before that count drops, so the first move of
			// a game lands at history[60].
			history[counts[0]] = move;
			int last = --counts[0];
			// This swaps the played square into the slot just past the new count, which keeps the
			// first counts[0] entries empty. If the square already sits at index last, the loop
			// never finds it and nothing needs to move.
			for(int i = 0; i < last; ++i) {
				if(spaceTable[i] == move) {
					spaceTable[i] = spaceTable[last];
					spaceTable[last] = move;
					break;
				}
			}
			turn = enemy;
			passCount = 0;
			return status;
		}

		public virtual int Reverse(int move) {
			return FastReverse(move);
		}

		public void Pass() {
			turn = Enemy;
			++passCount;
		}

		public bool MustBePassed() {
			for(int i = 0; i < counts[0]; ++i) {
				if(Feasible(spaceTable[i])) {
					return false;
				}
			}
			return true;
		}

		public bool IsGameEnd() {
			if(!MustBePassed()) {
				return false;
			}
			// With no empty squares, both loops are skipped and the game counts as over.
			for(int i = 0; i < counts[0]; ++i) {
				if(Feasible(spaceTable[i], Enemy)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 空きマスが spaceCount 個のときに打たれた手。
		/// </summary>
		public int GetHistory(int spaceCount) {
			return history[spaceCount];
		}

		public void CopyFromGC(GameContext gc) {
			gc.board.CopyTo(board, 0);
			gc.counts.CopyTo(counts, 0);
			gc.spaceTable.CopyTo(spaceTable, 0);
			gc.history.CopyTo(history, 0);
			turn = gc.turn;
			passCount = gc.passCount;
		}

		/// <summary>
		/// gc の局面を初期配置から履歴を Reverse で打ち直して作ります。派生クラスの情報（確定石など）も作り直されます。
		/// </summary>
		public void BuildFromGC(GameContext gc) {
			Init();
			// The history is read from 60 down to one above gc's empty count, which is playing
			// order. A pass leaves no history entry, so a pass is inserted wherever the side to
			// move has no move.
			for(int n = 60; n > gc.SpaceCount; --n) {
				if(MustBePassed()) {
					Pass();
				}
				Reverse(gc.GetHistory(n));
			}
			// A pass made after gc's last move has no history entry and shows only as a different
			// turn.
			if(turn != gc.turn) {
				Pass();
			}
		}

		public string[] BoardPrint() {
			const string marks = "・●○";
			string[] lines = new string[8];
			for(int row = 0; row < 8; ++row) {
				lines[row] = "";
				for(int col = 0; col < 8; ++col) {
					lines[row] += marks[Board(row, col)];
				}
			}
			return lines;
		}

		/// <summary>
		/// 終局まで読み切ります（手番側から見た石差 &lt;&lt; 24）。The window is that of
		/// EvaluateBase.Max: the upper limit first, and a score at or above it cuts off.
		/// </summary>
		public virtual int ExactEntry(int up_limit, int low_limit, LeafCounter lc) {
			return Exact(up_limit, low_limit, lc, false);
		}

		/// <summary>
		/// わざと負ける読み切り: a finished game scores the margin the other way round.
		/// </summary>
		protected int ExactMin(int up_limit, int low_limit, LeafCounter lc) {
			return Exact(up_limit, low_limit, lc, true);
		}

		private int Exact(int upLimit, int lowLimit, LeafCounter lc, bool toLose) {
			int value = lowLimit;
			bool isOnlyPass = true;
			GameContext me = new GameContext();
			me.CopyFromGC(this);
			for(int i = 0; i < counts[0]; ++i) {
				if(lc.ForceBreak) {
					return value;
				}
				if(me.FastReverse(spaceTable[i]) != 0) {
					isOnlyPass = false;
					// This is negamax: the child's window is (-value, -upLimit), upper bound
					// first, and its score is negated back to this side's view.
					int score = -me.Exact(-value, -upLimit, lc, toLose);
					if(score > value) {
						value = score;
						if(value >= upLimit) {
							return value;
						}
					}
					me.CopyFromGC(this);
				}
			}
			if(isOnlyPass) {
				// 連続パスは終局
				if(passCount == 0) {
					// After a pass the opponent searches, with lowLimit and upLimit swapped and
					// negated.
					me.Pass();
					return -me.Exact(-lowLimit, -upLimit, lc, toLose);
				}
				// This is a leaf, because the previous turn was also a pass and the game is over.
				++lc.leaves;
				int margin = counts[turn] - counts[Enemy];
				// For example, 30 more discs for the side to move gives 30 << 24 = 503316480;
				// toLose negates the margin before the shift.
				return (toLose ? -margin : margin) << 24;
			}
			return value;
		}
	}
}
