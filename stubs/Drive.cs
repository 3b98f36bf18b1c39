// Stand-in for the motor drive on the RS-485 line, for tests and tries only: these machines have no drive.
// It reads request frames on its standard input and writes the replies on its standard output (socat joins
// it to a pseudo-terminal). Its state lives in memory, loaded from a text file in the program's parameter
// file format; every answer is computed from that state. One line per answered frame goes to standard error.
// Usage: mono Drive.exe [state file] [own address, default 1]
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

static class Drive
{
	static int address = 1;
	/// <summary>RAM copy, EEPROM copy and defaults, keyed by letter and number ("P5", "S5", "G0", "I0"...).</summary>
	static Dictionary<string, int> ram;
	static Dictionary<string, int> eeprom;
	static Dictionary<string, int> defaults = new Dictionary<string, int>();
	/// <summary>Value limits from the LPnn/LSnn/LRnn lines.</summary>
	static Dictionary<string, int[]> limits = new Dictionary<string, int[]>();
	static DateTime busyUntil = DateTime.MinValue;
	static Stream output = Console.OpenStandardOutput();

	static void Main(string[] args)
	{
		Load(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drive.txt"));
		if (args.Length > 1)
			address = Convert.ToInt32(args[1]);

		Stream input = Console.OpenStandardInput();
		List<byte> buf = new List<byte>();
		byte[] chunk = new byte[256];
		int n;
		while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
		{
			for (int i = 0; i < n; i++)
				buf.Add(chunk[i]);
			while (buf.Count > 0)
			{
				if (buf[0] != 0x28 || (buf.Count >= 4 && buf.Count >= buf[3] + 6 && !FrameOk(buf)))
				{
					buf.RemoveAt(0);
					continue;
				}
				if (buf.Count < 4 || buf.Count < buf[3] + 6)
					break;
				byte[] frame = buf.GetRange(0, buf[3] + 6).ToArray();
				buf.RemoveRange(0, frame.Length);
				if (frame[1] == address || frame[1] == 0xFF)
					Answer(frame);
			}
		}
	}

	/// <summary>checksum (XOR of every byte before it) and closing 0x29 of the frame at the head of buf</summary>
	static bool FrameOk(List<byte> buf)
	{
		int len = buf[3] + 6;
		byte chk = 0;
		for (int i = 0; i < len - 2; i++)
			chk ^= buf[i];
		return buf[len - 2] == chk && buf[len - 1] == 0x29;
	}

	static void Load(string file)
	{
		foreach (string line in File.ReadAllLines(file))
		{
			string l = line.Split(';')[0].Trim();
			int eq = l.IndexOf('=');
			if (eq < 1)
				continue;
			string name = l.Substring(0, eq);
			string value = l.Substring(eq + 1);
			if (name[0] == 'L')
			{
				string[] mm = value.Split(',');
				limits[Key(name.Substring(1))] = new int[] { Convert.ToInt32(mm[0]), Convert.ToInt32(mm[1]) };
			}
			else
			{
				defaults[Key(name)] = Convert.ToInt32(value);
			}
		}
		ram = new Dictionary<string, int>(defaults);
		eeprom = new Dictionary<string, int>(defaults);
	}

	/// <summary>"P05" -> "P5", "I" -> "I0"</summary>
	static string Key(string name)
	{
		return name.Substring(0, 1) + (name.Length > 1 ? Convert.ToInt32(name.Substring(1)) : 0);
	}

	/// <summary>copies the parameters and switches of one copy into another</summary>
	static void Copy(Dictionary<string, int> from, Dictionary<string, int> to)
	{
		foreach (KeyValuePair<string, int> kv in from)
			if (kv.Key[0] == 'P' || kv.Key[0] == 'S')
				to[kv.Key] = kv.Value;
	}

	static int Get(Dictionary<string, int> d, string key)
	{
		int v;
		return d.TryGetValue(key, out v) ? v : 0;
	}

	/// <summary>general alarm word: bit 3+n set while alarm n has any detail bit</summary>
	static int AlarmWord()
	{
		int w = 0;
		for (int n = 0; n < 6; n++)
			if (Get(ram, "A" + n) != 0)
				w |= 1 << (3 + n);
		return w;
	}

	static void Put16(byte[] d, int at, int v)
	{
		d[at] = (byte)(v & 0xFF);
		d[at + 1] = (byte)((v >> 8) & 0xFF);
	}

	/// <summary>stores a written value into RAM if it is within its limits; false when outside</summary>
	static bool Store(string key, int v)
	{
		int[] mm;
		if (!limits.TryGetValue(key, out mm))
			mm = key[0] == 'S' ? new int[] { 0, 255 } : new int[] { short.MinValue, short.MaxValue };
		if (v < mm[0] || v > mm[1])
			return false;
		ram[key] = v;
		return true;
	}

	static void Answer(byte[] f)
	{
		int rec = f[2];
		int np = f[4];
		Dictionary<string, int> copy = f[7] == 1 ? eeprom : ram;
		byte[] d = new byte[rec == 12 ? 12 : 4];
		int y = 0;
		d[0] = (byte)np;
		switch (rec)
		{
			case 1: Put16(d, 0, Get(ram, "I0")); d[2] = (byte)Get(ram, "O0"); break;
			case 3: Put16(d, 1, Get(ram, "G" + np)); break;
			case 4: Put16(d, 1, np == 0 ? AlarmWord() : Get(ram, "A" + (np - 4))); break;
			case 5: Put16(d, 1, Get(copy, "P" + np)); break;
			case 7: d[1] = (byte)Get(copy, "S" + np); break;
			case 8: Put16(d, 1, Get(ram, "R" + np)); break;
			case 12:
				for (int k = 0; k < 4; k++)
					Put16(d, 4 + 2 * k, Get(ram, "M" + k));
				break;
			case 5 + 32:
			case 8 + 32:
				string key = (rec == 37 ? "P" : "R") + np;
				if (!Store(key, (short)(f[5] | (f[6] << 8))))
					y = 64;
				Put16(d, 1, Get(ram, key));
				break;
			case 7 + 32:
				if (!Store("S" + np, f[5]))
					y = 64;
				d[1] = (byte)Get(ram, "S" + np);
				break;
			case 10 + 32:
				switch (np)
				{
					case 4: Copy(defaults, ram); break;
					case 5: Copy(eeprom, ram); break;
					case 6: Copy(ram, eeprom); break;
					case 1:
					case 7: busyUntil = DateTime.Now.AddSeconds(3); break;
				}
				break;
			default:
				return;
		}
		if (y == 0 && DateTime.Now < busyUntil)
			y = 1;
		if (AlarmWord() != 0)
			y |= 0x80;
		d[3] = (byte)y;

		byte[] reply = new byte[d.Length + 6];
		reply[0] = 0x28;
		reply[1] = (byte)address;
		reply[2] = (byte)rec;
		reply[3] = (byte)d.Length;
		Array.Copy(d, 0, reply, 4, d.Length);
		for (int i = 0; i < d.Length + 4; i++)
			reply[d.Length + 4] ^= reply[i];
		reply[d.Length + 5] = 0x29;
		// The reply reaches the port in two parts, as bytes trickle in over a real line.
		output.Write(reply, 0, 4);
		output.Flush();
		Thread.Sleep(5);
		output.Write(reply, 4, reply.Length - 4);
		output.Flush();
		Console.Error.WriteLine("record {0} np {1} K {2} -> {3}", rec, np, f[7], BitConverter.ToString(reply));
	}
}
