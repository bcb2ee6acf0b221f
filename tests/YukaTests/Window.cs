using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using WinYukaSharp;
using YukaCore;

namespace YukaTests
{
	/// <summary>
	/// Opens MainWindow, as Program does, on a thread of its own and drives WinControl's handlers.
	/// </summary>
	static class Window
	{
		// Mono's Windows Forms keeps serving the first thread that used it, so every window of
		// the tests lives on this one thread.
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Window()
		{
			var thread = new Thread(() =>
			{
				foreach (Action action in work.GetConsumingEnumerable())
				{
					action();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action<MainWindow> body)
		{
			Exception error = null;
			var done = new ManualResetEventSlim();
			work.Add(() =>
			{
				try
				{
					using (var win = new MainWindow())
					{
						win.Show();
						body(win);
					}
				}
				catch (Exception e)
				{
					error = e;
				}
				done.Set();
			});
			done.Wait();
			if (error != null)
			{
				throw new Exception("in the window: " + error.Message, error);
			}
		}

		/// <summary>Runs the timer and the message loop until done says so.</summary>
		public static void Until(MainWindow win, Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(watch.Elapsed.TotalSeconds < 120, "timed out at: " + win.textBox.Text);
				Application.DoEvents();
				win.winControl.timer_Tick();
				Thread.Sleep(1);
			}
		}

		public static void Click(MainWindow win, string square)
		{
			int move = Games.Square(square);
			win.winControl.innerBoard_Click(win.innerBoard, new MouseEventArgs(MouseButtons.Left, 1,
				GameContext.Col(move) * 64 + 20, GameContext.Row(move) * 56 + 20, 0));
		}

		/// <summary>Clicks each move and waits until the next player is prompted.</summary>
		public static void Play(MainWindow win, string moves)
		{
			foreach (string square in moves.Split(' '))
			{
				int spaces = win.winControl.graphicsGC.SpaceCount;
				Click(win, square);
				Until(win, () => win.winControl.graphicsGC.SpaceCount < spaces && win.textBox.Text.EndsWith("。"));
			}
		}

		public static string Board(MainWindow win)
		{
			return string.Join("/", win.winControl.graphicsGC.BoardPrint());
		}

		/// <summary>The colour inside the top-left corner of each tile drawn, teal for a fixed disc.</summary>
		public static string Tiles(MainWindow win)
		{
			using (var image = new Bitmap(win.innerBoard.Image))
			{
				var tiles = new string[64];
				for (int i = 0; i < 64; i++)
				{
					tiles[i] = image.GetPixel(i % 8 * 64 + 1, i / 8 * 56 + 1).Name;
				}
				return string.Join(" ", tiles);
			}
		}
	}
}
