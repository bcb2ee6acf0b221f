/*
 * Tests GameContext's move, pass and replay rules. Positions are either set directly by a Fixture
 * subclass or reached through Games.Play. The checks cover the board, counts, empty table, history
 * and turn, and that fixed-disc counts agree after moves, refused moves and a replay.
 */
using System;
using Xunit;
using YukaCore;

namespace YukaTests
{
	public class GameContextTests
	{
		/// <summary>Sets any position: X black, O white, . empty; Black to move.</summary>
		class Fixture : GameContext
		{
			public Fixture(params string[] rows)
			{
				// Init sets the walls, Black to move and an empty history. The counts and the
				// empty table are then rebuilt from the rows in row-major order.
				Init();
				counts[0] = counts[1] = counts[2] = 0;
				for (int row = 0; row < 8; row++)
				{
					for (int col = 0; col < 8; col++)
					{
						int move = Move(row, col);
						board[move] = (byte)".XO".IndexOf(rows[row][col]);
						if (board[move] == pEmpty)
						{
							spaceTable[counts[0]] = move;
						}
						counts[board[move]]++;
					}
				}
			}
		}

		[Fact]
		public void MoveFlipsAlongAllEightDirections()
		{
			var gc = new Fixture(
				"........",
				".X.X.X..",
				"..OOO...",
				".XO.OX..",
				"..OOO...",
				".X.X.X..",
				"........",
				"........");
			int d4 = Games.Square("d4");
			int spaces = gc.SpaceCount;
			// Black at d4 flips one white disc in each of the eight directions, and each ray ends
			// on a black disc.
			Assert.Equal(8, gc.CountReverse(d4));
			Assert.Equal(8, gc.FastReverse(d4));

			for (int row = 2; row <= 4; row++)
			{
				for (int col = 2; col <= 4; col++)
				{
					Assert.Equal(1, gc.Board(row, col));
				}
			}
			// The 8 black discs at the start, plus 8 flipped and 1 placed, make 17; all 8 white
			// discs turn.
			Assert.Equal(17, gc.Counts(1));
			Assert.Equal(0, gc.Counts(2));
			Assert.Equal(spaces - 1, gc.SpaceCount);
			// The history is keyed by the empty count before the move.
			Assert.Equal(d4, gc.GetHistory(spaces));
			Assert.Equal(2, gc.Turn);
			for (int i = 0; i < gc.SpaceCount; i++)
			{
				Assert.Equal(0, gc.Board(gc.SpaceTable(i)));
			}
		}

		[Fact]
		public void IllegalMoveChangesNothing()
		{
			var gc = Games.Play(new GameContext(), "f5");
			string before = string.Join("/", gc.BoardPrint());
			foreach (string name in new[] { "f5", "a1", "c3", "e6" })
			{
				// After f5 White is to move: f5 is taken, and a1, c3 and e6 flip nothing for
				// White.
				Assert.False(gc.Feasible(Games.Square(name)));
				Assert.Equal(0, gc.FastReverse(Games.Square(name)));
			}
			Assert.Equal(before, string.Join("/", gc.BoardPrint()));
			Assert.Equal(2, gc.Turn);
			Assert.Equal(59, gc.SpaceCount);
			Assert.Equal(4, gc.Counts(1));

			// h5 is no move for White, and g6 stays open to a black h5 along h5-e8.
			var checker = Games.Play(new CheckAccureDiscs(), "f5 f6 e6 f4 g7 f7 g6 h8 e8 d6 h7 h6 f3 g8 c5");
			Assert.Equal(0, checker.Reverse(Games.Square("h5")));
			checker.CountAccure();
			Assert.Equal(5, checker.fixedDiscs[2]);
		}

		[Fact]
		public void ForcedPassThenGameEnd()
		{
			var gc = Games.Play(new GameContext(), Games.BlackMustPass);
			Assert.True(gc.MustBePassed());
			Assert.False(gc.IsGameEnd());
			gc.Pass();
			Assert.Equal(2, gc.Turn);
			Assert.Equal(1, gc.PassCount);
			Assert.NotEqual(0, gc.Reverse(Games.Square("a3")));
			Assert.Equal(0, gc.PassCount);

			// White a3, Black f8 and White a8 fill the board, and with no empty squares IsGameEnd
			// is true.
			var end = Games.Play(new GameContext(), Games.ThreeEmpties + " a3 f8 a8");
			Assert.Equal(0, end.SpaceCount);
			Assert.True(end.IsGameEnd());
		}

		[Fact]
		public void BuildFromGCReplaysHistoryWithPassAndFixedDiscs()
		{
			var played = Games.Play(new CheckAccureDiscs(), Games.AfterPass);
			var built = new EvaluateExpert();
			// The replay must insert Black's pass at the point where Black had no move, and then
			// fixed discs are recounted on both contexts.
			built.BuildFromGC(played);

			Assert.Equal(played.BoardPrint(), built.BoardPrint());
			Assert.Equal(played.Turn, built.Turn);
			Assert.Equal(played.SpaceCount, built.SpaceCount);
			played.CountAccure();
			built.CountAccure();
			Assert.True(played.fixedDiscs[1] > 0);
			Assert.Equal(played.fixedDiscs, built.fixedDiscs);
		}

		// Black's h2 fills row 2. b2, c2 and d2 rest on the fixed a1-e1 above them, so they are
		// fixed too; e2 is not, as f1 above it is white.
		[Fact]
		public void MoveThatFillsALineFixesTheDiscsOnItThatRestOnFixedNeighbours()
		{
			var gc = Games.Play(new CheckAccureDiscs(), "d3 e3 f6 c3 e2 f1 d2 f3 g2 c2 d1 g3 b2 c1 b1 h3 f2 a2 a1 d6 e1 f5 b3 a3 h2");
			gc.CountAccure();
			// White has no fixed disc, so the fixed a1-e1 discs are black; together with b2, c2
			// and d2 that makes 8.
			Assert.Equal(8, gc.fixedDiscs[1]);
			Assert.Equal(0, gc.fixedDiscs[2]);
		}
	}
}
