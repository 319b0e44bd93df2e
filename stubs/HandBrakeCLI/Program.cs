// Stand-in for HandBrakeCLI.exe, the HandBrake command-line encoder, which can't be had here.
// It reads the arguments that MainWindow.convBtn_MouseUp builds (-i, -o, -q, -r, -B, -X; the
// other flags are accepted as they are), hands the encoding to ffmpeg (ffmpeg and ffprobe on
// PATH) and prints HandBrake's progress lines, which MainWindow reads into its progress bars.
using System;
using System.Diagnostics;
using System.Globalization;

namespace HandBrakeCLI
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string input = Arg(args, "-i"), output = Arg(args, "-o"), quality = Arg(args, "-q");
			string rate = Arg(args, "-r"), audioKbps = Arg(args, "-B"), maxWidth = Arg(args, "-X");

			// ffprobe gives the input's width, to scale down to at most -X, and its duration, to
			// turn ffmpeg's position into a percentage.
			int width = 0;
			double duration = 0;
			var probe = Start("ffprobe", "-v error -select_streams v:0 -show_entries stream=width:format=duration -of default=nw=1 \"" + input + "\"");
			for (string line; (line = probe.StandardOutput.ReadLine()) != null; )
			{
				if (line.StartsWith("width=")) int.TryParse(line.Substring(6), out width);
				if (line.StartsWith("duration=")) double.TryParse(line.Substring(9), NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
			}
			probe.WaitForExit();
			if (probe.ExitCode != 0) return probe.ExitCode;

			int outWidth = Math.Min(width, int.Parse(maxWidth));
			var ffmpeg = Start("ffmpeg", string.Format(
				"-v error -nostats -y -i \"{0}\" -vf scale={1}:-2 -pix_fmt yuv420p -c:v libx264 -crf {2} -r {3} -c:a aac -ac 2 -b:a {4}k -f mp4 -progress pipe:1 \"{5}\"",
				input, outWidth - outWidth % 2, quality, rate, audioKbps, output));
			for (string line; (line = ffmpeg.StandardOutput.ReadLine()) != null; )
			{
				long microseconds;
				if (line.StartsWith("out_time_us=") && long.TryParse(line.Substring(12), out microseconds) && duration > 0)
				{
					// 100 is kept for the end: MainWindow moves on to the next file when it reads it.
					Progress(Math.Min(microseconds / (duration * 10000), 99.99));
				}
			}
			ffmpeg.WaitForExit();
			if (ffmpeg.ExitCode == 0) Progress(100);
			return ffmpeg.ExitCode;
		}

		private static string Arg(string[] args, string flag)
		{
			int at = Array.IndexOf(args, flag);
			return at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
		}

		private static Process Start(string fileName, string arguments)
		{
			var process = new Process();
			process.StartInfo.FileName = fileName;
			process.StartInfo.Arguments = arguments;
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.RedirectStandardOutput = true;
			process.Start();
			return process;
		}

		private static void Progress(double percent)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Encoding: task 1 of 1, {0:0.00} %", percent));
		}
	}
}
