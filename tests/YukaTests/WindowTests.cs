/*
 * Drives MainWindow through WinControl's handlers on the shared window thread. The tests cover
 * human clicks with the move animation, player presets and OK, computer play to the end, passes,
 * reviewing a finished game, resign and switch during a search, and saving the log. Waiting goes
 * through Window.Until, which pumps messages and ticks the timer until a condition holds, because
 * moves are animated and searches run in the background worker.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using YukaCore;
using WinYukaSharp;

namespace YukaTests
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another, never in parallel.
	/// </summary>
	[Collection("Window")]
	public class WindowTests
	{
		/// <summary>Plays a computer-against-computer game to its end and returns the result line.</summary>
		static string PlayComputerGame(MainWindow win)
		{
			// A plays Black with radioButtonLv0, and B takes the radioButton2lv1 preset. OK
			// restarts the game, so both computers play from the opening.
			win.radioButtonA.Checked = true;
			win.playerSettingA.radioButtonLv0.Checked = true;
			win.playerSettingB.radioButton2lv1.Checked = true;
			win.winControl.buttonOK_Click();
			Window.Until(win, () => win.textBox.Text.Contains("ゲームオーバー"));
			return win.textBox.Text;
		}

		[Fact]
		public void StartShowsTheOpeningWithFeasibleSquaresMarked()
		{
			Window.Run(win =>
			{
				Assert.Equal("●| あなたの番です。", win.textBox.Text);
				Assert.Equal(60, win.winControl.graphicsGC.SpaceCount);
				// Tiles are 64 by 56, so d3 (row 2, col 3) has its centre at (224, 140) and a1 at
				// (32, 28).
				var image = (Bitmap)win.innerBoard.Image;
				// d3 is feasible and carries a white cross at the tile's centre; a1 is plain green.
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(3 * 64 + 32, 2 * 56 + 28).ToArgb());
				Assert.Equal(Color.Green.ToArgb(), image.GetPixel(32, 28).ToArgb());
				Assert.False(win.buttonPass.Enabled);
			});
		}

		[Fact]
		public void HumanClickAnimatesTheMoveAndHandsOver()
		{
			Window.Run(win =>
			{
				string opening = Window.Board(win);
				// d4 is taken and a1 flips nothing, so neither click starts a move, even after ten
				// ticks.
				Window.Click(win, "d4");
				Window.Click(win, "a1");
				for (int i = 0; i < 10; i++)
				{
					win.winControl.timer_Tick();
				}
				Assert.Equal(opening, Window.Board(win));
				Assert.Equal("●| あなたの番です。", win.textBox.Text);

				Window.Click(win, "f5");
				// The board model is not yet changed right after the click; the animation runs
				// first.
				Assert.Equal(opening, Window.Board(win));
				// A second click while f5 is animated is not taken.
				Window.Click(win, "e6");
				Window.Until(win, () => win.textBox.Text.EndsWith("○| あなたの番です。"));
				// f5 flipped e5, and e6 stayed empty because the second click was dropped.
				Assert.Equal(1, win.winControl.graphicsGC.Board(Games.Square("e5")));
				Assert.Equal(0, win.winControl.graphicsGC.Board(Games.Square("e6")));
				Assert.Equal(4, win.winControl.graphicsGC.Counts(1));
				Assert.Equal("●| f5\r\n○| あなたの番です。", win.textBox.Text);
				// Row 5 of the log now shows d5, e5 and f5 as black.
				Assert.Contains("・・・●●●・・", win.textBox4log.Text);
			});
		}

		[Fact]
		public void PresetAndOKAttachThePlayersAndRestart()
		{
			Window.Run(win =>
			{
				Window.Play(win, "f5");
				win.tabControl.SelectedIndex = 1;
				win.playerSettingB.radioButton2lv1.Checked = true;
				// Checking the preset fills in the engine choice and the exact depth.
				Assert.True(win.playerSettingB.radioButtonNovice.Checked);
				Assert.Equal(7, win.playerSettingB.numericExact.Value);

				win.winControl.buttonOK_Click();
				Assert.Equal("gameView", win.tabControl.SelectedTab.Name);
				Assert.Equal(60, win.winControl.graphicsGC.SpaceCount);
				Assert.Equal("●| あなたの番です。", win.textBox.Text);
				Assert.IsType<EvaluateNovice>(win.winControl.settingB.GC);
				Assert.Equal(7, win.winControl.settingB.exactDepth);
				// A was left untouched, so it stays human.
				Assert.IsType<DummyForHuman>(win.winControl.settingA.GC);
			});
		}

		[Fact]
		public void ComputerMovesAndComputersPlayThroughToTheEnd()
		{
			Window.Run(win =>
			{
				win.playerSettingB.radioButton2lv1.Checked = true;
				win.radioButtonB.Checked = true;
				win.winControl.buttonOK_Click();
				// B plays Black, so the computer moves first.
				Assert.StartsWith("●| 聖子0の番です", win.textBox.Text);
				Window.Until(win, () => win.textBox.Text.EndsWith("○| あなたの番です。"));
				Assert.Matches("^●\\| 聖子0：.+\r\n○\\| あなたの番です。$", win.textBox.Text);
				Assert.Matches("聖子0：: score: ([+-]\\d+)+; Ticks: \\d+; leaves: [1-9]", win.textBox4log.Text);
				// The four opening discs plus one move make 5, and 5 - 2 = 3.
				Assert.Equal(3, win.winControl.graphicsGC.Counts(1) + win.winControl.graphicsGC.Counts(2) - 2);

				string result = PlayComputerGame(win);
				var gc = win.winControl.graphicsGC;
				Assert.True(gc.IsGameEnd());
				int black = gc.Counts(1), white = gc.Counts(2);
				// A plays Black in PlayComputerGame, so a black win is 今日子0's and a white win is
				// 聖子0's.
				string winner = black > white ? "今日子0の勝ち！" : white > black ? "聖子0の勝ち！" : "引き分けです。";
				Assert.EndsWith("ゲームオーバー。黒：" + black + "　白：" + white + "　" + winner, result);
				Assert.EndsWith(winner, win.textBox4log.Text);
			});
		}

		// Human against human, Black must pass after these moves.
		// Then Black is the computer 今日子0 without randomness, which plays the first legal square
		// of the empty-square table: after d3 c3 b3 b2 b1 d2 d1 a1 b4 c1 f5 e1 it has no move.
		[Fact]
		public void HumanPassesWithTheButtonAndComputerPassesByItself()
		{
			Window.Run(win =>
			{
				Window.Play(win, Games.BlackMustPass);
				Assert.EndsWith("●| あなたはどこにも打てません。パスを押してください。", win.textBox.Text);
				Assert.True(win.buttonPass.Enabled);
				win.winControl.buttonPass_Click();
				Assert.EndsWith("○| あなたの番です。", win.textBox.Text);
				Assert.False(win.buttonPass.Enabled);
				Assert.Equal(2, win.winControl.graphicsGC.Turn);

				win.playerSettingA.radioButtonLv0.Checked = true;
				win.playerSettingA.checkBoxNoRandom.Checked = true;
				win.winControl.buttonOK_Click();
				// OK restarts the game, so the history checked below holds only the new game, with
				// the computer as Black moving first.
				Window.Until(win, () => win.textBox.Text.EndsWith("○| あなたの番です。"));
				Window.Play(win, "c3 b2 d2 a1 c1 e1");
				// Computer and human alternate here: d3, b3, b1, d1, b4 and f5 are Black's moves,
				// and the rest are White's clicks.
				Assert.Equal("d3 c3 b3 b2 b1 d2 d1 a1 b4 c1 f5 e1", History(win.winControl.graphicsGC));
				Assert.EndsWith("●| 今日子0:どこにも打てない(x_x)\r\n○| あなたの番です。", win.textBox.Text);
				Assert.Equal(2, win.winControl.graphicsGC.Turn);
			});
		}

		static string History(GameContext gc)
		{
			// A pass leaves no entry, because the history is keyed by empty count.
			var moves = new StringBuilder();
			// The loop runs from the first move at 60 down to one above the current empty count.
			for (int n = 60; n > gc.SpaceCount; n--)
			{
				moves.Append(n < 60 ? " " : "").Append(GameContext.StrMove(gc.GetHistory(n)));
			}
			return moves.ToString();
		}

		[Fact]
		public void ReviewReplaysTheFinishedGame()
		{
			Window.Run(win =>
			{
				PlayComputerGame(win);
				var gc = win.winControl.graphicsGC;
				string end = Window.Board(win);
				string endTiles = Window.Tiles(win);
				int endSpaces = gc.SpaceCount;

				// Review steps through the stored history: at the start Back is disabled and Fwd
				// is enabled.
				win.winControl.buttonBack2Begin_Click();
				Assert.Equal(60, gc.SpaceCount);
				Assert.False(win.buttonBack.Enabled);
				Assert.True(win.buttonFwd.Enabled);
				win.winControl.buttonFwd_Click();
				win.winControl.buttonFwd_Click();
				Assert.Equal(58, gc.SpaceCount);
				Assert.True(win.buttonBack.Enabled);
				win.winControl.buttonBack_Click();
				Assert.Equal(59, gc.SpaceCount);

				while (win.buttonFwd.Enabled)
				{
					win.winControl.buttonFwd_Click();
				}
				Assert.Equal(endSpaces, gc.SpaceCount);
				Assert.Equal(end, Window.Board(win));
				// Tiles also compares the colours drawn, so the review must redraw fixed discs
				// exactly as they looked at the end.
				Assert.Equal(endTiles, Window.Tiles(win));

				win.winControl.buttonBack2Begin_Click();
				win.winControl.buttonFwd2End_Click();
				Assert.Equal(end, Window.Board(win));
				Assert.Equal(endTiles, Window.Tiles(win));
				Assert.False(win.buttonFwd2End.Enabled);
			});
		}

		[Fact]
		public void ResignAndSwitchRestartAlsoDuringASearch()
		{
			Window.Run(win =>
			{
				win.playerSettingB.radioButton2lv14.Checked = true;
				win.winControl.buttonOK_Click();
				Window.Click(win, "f5");
				// Leaves above 0 show that White's search has begun in the background worker.
				Window.Until(win, () => win.winControl.current.leaves > 0);
				Assert.True(win.backgroundWorker.IsBusy);

				// OK asks 結花7, who is searching, to stop, and a click before the restart is not taken.
				win.winControl.buttonOK_Click();
				Assert.True(win.winControl.settingB.ForceBreak);
				Window.Click(win, "f6");
				// The restart returns to the opening with the human to move, which shows the f6
				// click was dropped.
				Window.Until(win, () => win.textBox.Text == "●| あなたの番です。");

				Window.Click(win, "f5");
				Window.Until(win, () => win.winControl.current.leaves > 0);
				Assert.True(win.backgroundWorker.IsBusy);
				// Resigning during the search also restarts at the opening.
				win.winControl.buttonResign_Click();
				Window.Until(win, () => win.textBox.Text == "●| あなたの番です。");
				Assert.Equal(60, win.winControl.graphicsGC.SpaceCount);

				win.winControl.buttonSwitch_Click();
				// Switch swaps which setting plays Black, so B's computer starts; a second switch
				// gives Black back to A and leaves the worker idle.
				Assert.True(win.radioButtonB.Checked);
				Assert.StartsWith("●| 結花7の番です", win.textBox.Text);
				Window.Until(win, () => win.winControl.current.leaves > 0);

				win.winControl.buttonSwitch_Click();
				Window.Until(win, () => win.textBox.Text == "●| あなたの番です。");
				Assert.True(win.radioButtonA.Checked);
				Assert.False(win.backgroundWorker.IsBusy);
			});
		}

		[Fact]
		public void SaveLogWritesUtf16ToTheChosenFile()
		{
			Window.Run(win =>
			{
				Window.Play(win, "f5 d6");
				string path = Path.Combine(Path.GetTempPath(), "yuka-log-" + Guid.NewGuid() + ".txt");
				win.saveFileDialog.FileName = path;
				// The dialog is modal: a timer presses its accept button once it shows.
				var accept = new Timer { Interval = 200 };
				// A Windows Forms timer ticks on the UI thread, and the modal dialog keeps that
				// thread's messages flowing, so the timer can fire while buttonSaveFile_Click is
				// waiting.
				accept.Tick += (sender, e) =>
				{
					foreach (Form form in Application.OpenForms)
					{
						// The dialog is found as the open form, other than win, that has an accept
						// button.
						if (form != win && form.AcceptButton != null)
						{
							accept.Stop();
							form.AcceptButton.PerformClick();
							return;
						}
					}
				};
				accept.Start();
				win.winControl.buttonSaveFile_Click();

				byte[] bytes = File.ReadAllBytes(path);
				File.Delete(path);
				// FF FE is the UTF-16 little-endian byte order mark, and the remaining bytes
				// decode to the log text.
				Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { bytes[0], bytes[1] });
				Assert.Equal(win.textBox4log.Text, Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));
				Assert.Contains("●●●", win.textBox4log.Text);
			});
		}
	}
}
