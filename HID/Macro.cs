/*
 * Turns captured keyboard and mouse reports into numbered, timed macro steps, and maps between
 * scan codes and entries of the key tables. RecordMacro receives three ArrayLists per report:
 * field 1 of list 0 selects the keyboard branch (1) or the mouse branch (0), list 1 holds mouse
 * fields and list 2 keyboard fields. It compares each report with the last one kept in
 * KeyboardDatax so that unchanged repeats give no step. It then picks a table entry through
 * ReturnKeyboardHScanCode or GetMouseData, and stamps the step with MacroCount and a delay read
 * from the shared Watchtime stopwatch. initKeyDatax must run before the first RecordMacro call,
 * and StartRecord before each session so the count and timing start fresh; GetKeyCode goes the
 * other way, from a scan code to an entry's field 3.
 */
using System;

namespace HID
{
	public partial class Macro
	{
		private const int RID_INPUT = 268435459;

		private static string Datax;

		/// <summary>
		/// Raw input import. It takes unmanaged pointers, so any caller must run in an unsafe
		/// context; SetLastError lets a failure code be read through Marshal.GetLastWin32Error.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetRawInputData", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		private unsafe static extern int GetRawInputData(void* hRawInput, uint uiCommand, byte* pData, uint* pcbSize, uint cbSizeHeader);

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLangID")]
		private static extern ushort GetSystemDefaultLangID();

		/// <summary>
		/// Returns the current input language handle narrowed to 16 bits: the IntPtr is cast to int
		/// and then to short, so only the low word is kept. StartRecord stores the same narrowed
		/// value in lan.
		/// </summary>
		public static short GetIMELan()
		{
			System.Windows.Forms.InputLanguageCollection installedInputLanguages = System.Windows.Forms.InputLanguage.InstalledInputLanguages;
			return (short)(int)System.Windows.Forms.InputLanguage.CurrentInputLanguage.Handle;
		}

		/// <summary>
		/// This begins a recording session. Count becomes the number of the next step. The
		/// stopwatch starts right away only when Count is above 0. With 0, the first recorded step
		/// starts it instead, and in that case the first step gets no delay.
		/// </summary>
		public static void StartRecord(int Count)
		{
			Macro.MacroCount = Count;
			System.Windows.Forms.InputLanguageCollection installedInputLanguages = System.Windows.Forms.InputLanguage.InstalledInputLanguages;
			System.Windows.Forms.InputLanguage currentInputLanguage = System.Windows.Forms.InputLanguage.CurrentInputLanguage;
			// LanguageSelect gets the full handle, while lan keeps only its low 16 bits, as
			// GetIMELan returns.
			Macro.LanguageSelect(currentInputLanguage.Handle);
			Macro.lan = (short)(int)currentInputLanguage.Handle;
			// Time1 is the baseline for the next delay, so zeroing it makes the first timed step
			// measure from the moment the stopwatch started.
			Macro.Time1 = 0L;
			Macro.Time2 = 0L;
			// Reset both stops the stopwatch and zeroes it, so with Count 0 it stays stopped until
			// RecordMacro starts it.
			Macro.Watchtime.Reset();
			if (Macro.MacroCount > 0)
			{
				Macro.Watchtime.Start();
			}
		}

		/// <summary>
		/// Clears both delay baselines and zeroes the stopwatch so the next session times from
		/// zero. MacroCount is not touched here; the next step number comes from the next
		/// StartRecord call.
		/// </summary>
		public static void StopRecord()
		{
				Macro.Time1 = 0L;
				Macro.Time2 = 0L;
				Macro.Watchtime.Reset();
				Macro.Watchtime.Stop();
		}

		/// <summary>
		/// Builds the snapshot of the previous report with 3, 8 and 6 zeroed slots for lists 0, 1
		/// and 2. RecordMacro reads slots from it by index and copies incoming lists into it by
		/// index, so this must run before the first RecordMacro call. A first keyboard report whose
		/// fields 1 to 5 are all zero matches this start state and is treated as a repeat.
		/// </summary>
		public static void initKeyDatax()
		{
			Macro.KeyboardDatax[0] = new System.Collections.ArrayList();
			Macro.KeyboardDatax[1] = new System.Collections.ArrayList();
			Macro.KeyboardDatax[2] = new System.Collections.ArrayList();
			Macro.KeyboardDatax[0].Add(0);
			Macro.KeyboardDatax[0].Add(0);
			Macro.KeyboardDatax[0].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[1].Add(0);
			Macro.KeyboardDatax[2].Add(0);
			Macro.KeyboardDatax[2].Add(0);
			Macro.KeyboardDatax[2].Add(0);
			Macro.KeyboardDatax[2].Add(0);
			Macro.KeyboardDatax[2].Add(0);
			Macro.KeyboardDatax[2].Add(0);
		}

		/// <summary>
		/// Picks the key table entry for a keyboard report from its scan code. Where one scan code
		/// serves several entries, Code1 (the report's flag field) or VirtualKeyCode decides, and
		/// Code2 is not read. The entry array itself is returned, so a caller that writes into it
		/// changes the shared table.
		/// </summary>
		public static string[] ReturnKeyboardHScanCode(int VirtualKeyCode, int KeyScanCode, int Code1, int Code2)
		{
			switch (KeyScanCode)
			{
			case 30:
				return Macro.B04;
			case 48:
				return Macro.B05;
			case 46:
				return Macro.B06;
			case 32:
				return Macro.B07;
			case 18:
				return Macro.B08;
			case 33:
				return Macro.B09;
			case 34:
				return Macro.B0A;
			case 35:
				return Macro.B0B;
			case 23:
				return Macro.B0C;
			case 36:
				return Macro.B0D;
			case 37:
				return Macro.B0E;
			case 38:
				return Macro.B0F;
			case 50:
				return Macro.B10;
			case 49:
				return Macro.B11;
			case 24:
				return Macro.B12;
			case 25:
				return Macro.B13;
			case 16:
				return Macro.B14;
			case 19:
				return Macro.B15;
			case 31:
				return Macro.B16;
			case 20:
				return Macro.B17;
			case 22:
				return Macro.B18;
			case 47:
				return Macro.B19;
			case 17:
				return Macro.B1A;
			case 45:
				return Macro.B1B;
			case 21:
				return Macro.B1C;
			case 44:
				return Macro.B1D;
			case 2:
				return Macro.B1E;
			case 3:
				return Macro.B1F;
			case 4:
				return Macro.B20;
			case 5:
				return Macro.B21;
			case 6:
				return Macro.B22;
			case 7:
				return Macro.B23;
			case 8:
				return Macro.B24;
			case 9:
				return Macro.B25;
			case 10:
				return Macro.B26;
			case 11:
				return Macro.B27;
			case 28:
				// Scan code 28, like 53, 42 and 56, is shared: Code1 0 or 1 picks one entry and 2
				// or 3 the other, so scan code 28 with Code1 2 returns B58. Any other Code1 breaks
				// out to the four-null result.
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.B28;
				}
				if (Code1 == 2 || Code1 == 3)
				{
					return Macro.B58;
				}
				break;
			case 1:
				return Macro.B29;
			case 14:
				return Macro.B2A;
			case 15:
				return Macro.B2B;
			case 57:
				return Macro.B2C;
			case 12:
				return Macro.B2D;
			case 13:
				return Macro.B2E;
			case 26:
				return Macro.B2F;
			case 27:
				return Macro.B30;
			case 43:
				return Macro.B31;
			case 39:
				return Macro.B33;
			case 40:
				return Macro.B34;
			case 41:
				return Macro.B35;
			case 51:
				return Macro.B36;
			case 52:
				return Macro.B37;
			case 53:
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.B38;
				}
				if (Code1 == 2 || Code1 == 3)
				{
					return Macro.B54;
				}
				break;
			case 58:
				return Macro.B39;
			case 59:
				return Macro.B3A;
			case 60:
				return Macro.B3B;
			case 61:
				return Macro.B3C;
			case 62:
				return Macro.B3D;
			case 63:
				return Macro.B3E;
			case 64:
				return Macro.B3F;
			case 65:
				return Macro.B40;
			case 66:
				return Macro.B41;
			case 67:
				return Macro.B42;
			case 68:
				return Macro.B43;
			case 87:
				return Macro.B44;
			case 88:
				return Macro.B45;
			case 42:
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.BE11;
				}
				if (Code1 == 2 || Code1 == 3)
				{
					return Macro.B46;
				}
				break;
			case 55:
				// Scan code 55 maps only for Code1 0 or 1.
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.B55;
				}
				break;
			case 70:
				return Macro.B47;
			case 29:
				if (Code1 == 2 || Code1 == 3)
				{
					return Macro.BE41;
				}
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.BE01;
				}
				// For scan code 29, Code1 4 or 5 maps only together with virtual key 19.
				if ((Code1 == 4 || Code1 == 5) && VirtualKeyCode == 19)
				{
					return Macro.B48;
				}
				break;
			case 82:
				// Several scan codes from here are told apart by the virtual key: for 82, virtual
				// key 45 gives B49 and 96 gives B62, whatever Code1 is.
				if (VirtualKeyCode == 45)
				{
					return Macro.B49;
				}
				if (VirtualKeyCode == 96)
				{
					return Macro.B62;
				}
				break;
			case 71:
				// Scan codes 71 and 73 also require Code1 0 to 3 before the virtual key is
				// checked.
				if (Code1 >= 0 && Code1 <= 3)
				{
					if (VirtualKeyCode == 36)
					{
						return Macro.B4A;
					}
					if (VirtualKeyCode == 103)
					{
						return Macro.B5F;
					}
				}
				break;
			case 73:
				if (Code1 >= 0 && Code1 <= 3)
				{
					if (VirtualKeyCode == 33)
					{
						return Macro.B4B;
					}
					if (VirtualKeyCode == 105)
					{
						return Macro.B61;
					}
				}
				break;
			case 83:
				if (VirtualKeyCode == 46)
				{
					return Macro.B4C;
				}
				if (VirtualKeyCode == 110)
				{
					return Macro.B63;
				}
				break;
			case 79:
				if (VirtualKeyCode == 35)
				{
					return Macro.B4D;
				}
				if (VirtualKeyCode == 97)
				{
					return Macro.B59;
				}
				break;
			case 81:
				if (VirtualKeyCode == 34)
				{
					return Macro.B4E;
				}
				if (VirtualKeyCode == 99)
				{
					return Macro.B5B;
				}
				break;
			case 77:
				if (VirtualKeyCode == 39)
				{
					return Macro.B4F;
				}
				if (VirtualKeyCode == 102)
				{
					return Macro.B5E;
				}
				break;
			case 75:
				if (VirtualKeyCode == 37)
				{
					return Macro.B50;
				}
				if (VirtualKeyCode == 100)
				{
					return Macro.B5C;
				}
				break;
			case 80:
				if (VirtualKeyCode == 40)
				{
					return Macro.B51;
				}
				if (VirtualKeyCode == 98)
				{
					return Macro.B5A;
				}
				break;
			case 72:
				if (VirtualKeyCode == 38)
				{
					return Macro.B52;
				}
				if (VirtualKeyCode == 104)
				{
					return Macro.B60;
				}
				break;
			case 69:
				// Code1 0 or 1 maps unless the virtual key is 255.
				if ((Code1 == 0 || Code1 == 1) && VirtualKeyCode != 255)
				{
					return Macro.B53;
				}
				break;
			case 74:
				return Macro.B56;
			case 78:
				return Macro.B57;
			case 76:
				// Only virtual key 101 maps scan code 76.
				if (VirtualKeyCode != 38 && VirtualKeyCode == 101)
				{
					return Macro.B5D;
				}
				break;
			case 86:
				return Macro.B64;
			case 93:
				return Macro.B65;
			case 56:
				if (Code1 == 0 || Code1 == 1)
				{
					return Macro.BE21;
				}
				if (Code1 == 2 || Code1 == 3)
				{
					return Macro.BE61;
				}
				break;
			case 91:
				return Macro.BE31;
			case 54:
				return Macro.BE51;
			case 92:
				return Macro.BE71;
			// Codes 301 to 307 are not hardware scan codes. They are the values that
			// ReturnMouseUserDefineCode returns for the user-defined mouse actions.
			case 306:
				return Macro.BFF1;
			case 307:
				return Macro.BFF2;
			case 301:
				return Macro.BFF3;
			case 302:
				return Macro.BFF4;
			case 303:
				return Macro.BFF5;
			case 304:
				return Macro.BFF6;
			case 305:
				return Macro.BFF7;
			}
			// Unmatched codes, and shared codes whose tests fail, get four nulls. RecordMacro
			// parses the null field 1 as 0 and drops the step when the resulting field 0 is null
			// or empty.
			return new string[4];
		}

		/// <summary>
		/// Maps a user-defined mouse action name to the code 301 to 307 that
		/// ReturnKeyboardHScanCode accepts. Key is compared by string equality with Text001 to
		/// Text005 and then with field 0 of BFF1 and BFF2, and the first match wins. With no match
		/// it returns 300, which ReturnKeyboardHScanCode turns into four nulls.
		/// </summary>
		public static int ReturnMouseUserDefineCode(string Key)
		{
			ushort systemDefaultLangID = Macro.GetSystemDefaultLangID();
			if (Macro.Text001 == Key)
			{
				return 301;
			}
			if (Macro.Text002 == Key)
			{
				return 302;
			}
			if (Macro.Text003 == Key)
			{
				return 303;
			}
			if (Macro.Text004 == Key)
			{
				return 304;
			}
			if (Macro.Text005 == Key)
			{
				return 305;
			}
			if (Macro.BFF1[0] == Key)
			{
				return 306;
			}
			if (Macro.BFF2[0] == Key)
			{
				return 307;
			}
			return 300;
		}

		/// <summary>
		/// Turns one captured report into a macro step, or into an empty Macrox when the report
		/// gives no step. A null report also gives an empty step, while null inner lists, or lists
		/// shorter than the indexes read, throw.
		/// </summary>
		public static Macro.Macrox RecordMacro(System.Collections.ArrayList[] KeyboardData)
		{
			if (KeyboardData == null)
			{
				return new Macro.Macrox();
			}
			// Keyboard branch. From list 2 it reads field 1 as the flags passed as Code1, field 2
			// as the scan code, field 3 as Code2 and field 5 as the virtual key; field 0 is
			// neither compared nor mapped.
			if (Convert.ToInt32(KeyboardData[0][1]) == 1)
			{
				// Virtual key 255 with scan code 46 is dropped at once. Because this returns
				// before the copy loop, the snapshot keeps the previous report.
				if (Convert.ToInt32(KeyboardData[2][5]) == 255 && Convert.ToInt32(KeyboardData[2][2]) == 46)
				{
					return new Macro.Macrox();
				}
				Macro.Macrox keyStep = new Macro.Macrox();
				// A step is made only when one of fields 1 to 5 differs from the snapshot, so a
				// report repeated unchanged yields an empty step. The snapshot is still refreshed
				// below.
				if (Convert.ToInt32(KeyboardData[2][1]) != Convert.ToInt32(Macro.KeyboardDatax[2][1]) || Convert.ToInt32(KeyboardData[2][2]) != Convert.ToInt32(Macro.KeyboardDatax[2][2]) || Convert.ToInt32(KeyboardData[2][3]) != Convert.ToInt32(Macro.KeyboardDatax[2][3]) || Convert.ToInt32(KeyboardData[2][4]) != Convert.ToInt32(Macro.KeyboardDatax[2][4]) || Convert.ToInt32(KeyboardData[2][5]) != Convert.ToInt32(Macro.KeyboardDatax[2][5]))
				{
					string[] array = Macro.ReturnKeyboardHScanCode(Convert.ToInt32(KeyboardData[2][5]), Convert.ToInt32(KeyboardData[2][2]), Convert.ToInt32(KeyboardData[2][1]), Convert.ToInt32(KeyboardData[2][3]));
					// VisualKcode starts as the virtual key number as text. For virtual keys 17,
					// 16 and 18 the blocks below replace it with entry field 2, whichever Button
					// was found.
					keyStep.VisualKcode = KeyboardData[2][5].ToString();
					keyStep.Kcode = array[3];
					keyStep.Button = array[0];
					if (Convert.ToInt32(KeyboardData[2][5]) == 17)
					{
						if (keyStep.Button == "L-Ctrl")
						{
							keyStep.VisualKcode = array[2];
						}
						else
						{
							keyStep.VisualKcode = array[2];
						}
					}
					if (Convert.ToInt32(KeyboardData[2][5]) == 16)
					{
						if (keyStep.Button == "L-Shift")
						{
							keyStep.VisualKcode = array[2];
						}
						else
						{
							keyStep.VisualKcode = array[2];
						}
					}
					if (Convert.ToInt32(KeyboardData[2][5]) == 18)
					{
						if (keyStep.Button == "L-Alt")
						{
							keyStep.VisualKcode = array[2];
						}
						else
						{
							keyStep.VisualKcode = array[2];
						}
					}
					// The entry's hex value at [1] is parsed as a byte and passed to GetKeyData.
					// If the flags are not 0 to 5 and the virtual key is not 243 or 244,
					// the array from ReturnKeyboardHScanCode is kept as it is.
					if (Convert.ToInt32(KeyboardData[2][5]) == 243 || Convert.ToInt32(KeyboardData[2][5]) == 244)
					{
						array = Macro.GetKeyData(Convert.ToByte(array[1], 16));
					}
					else if (Convert.ToInt32(KeyboardData[2][1]) == 0 || Convert.ToInt32(KeyboardData[2][1]) == 4)
					{
						// Flags 0 and 4, like flag 2 below, pass the parsed value unchanged, so
						// "1E" reaches GetKeyData as 30.
						array = Macro.GetKeyData(Convert.ToByte(array[1], 16));
					}
					else if (Convert.ToInt32(KeyboardData[2][1]) == 1 || Convert.ToInt32(KeyboardData[2][1]) == 3 || Convert.ToInt32(KeyboardData[2][1]) == 5)
					{
						// With flags 1, 3 or 5 (a release), 128 is added to the parsed value before
						// the byte conversion. For example, "1E" becomes 30 + 128 = 158. Convert.ToByte
						// throws OverflowException if the sum is above 255, which happens for any
						// hex value of 0x80 or more.
						array = Macro.GetKeyData(Convert.ToByte(Convert.ToInt32(array[1], 16) + 128));
					}
					else if (Convert.ToInt32(KeyboardData[2][1]) == 2)
					{
						array = Macro.GetKeyData(Convert.ToByte(array[1], 16));
					}
					// A null or empty name means no step. This return skips both the counter and
					// the snapshot copy: VisualKcode, Kcode and Button are set but No, Action and
					// Delay are not, and an identical next report is examined again.
					if (array[0] == null || array[0] == "")
					{
						return keyStep;
					}
					// Action takes field 1 of the array returned by GetKeyData, not of the table
					// entry.
					keyStep.Action = array[1];
					keyStep.No = Macro.MacroCount.ToString();
					// With MacroCount 0 the first step starts the stopwatch and gets no Delay.
					// Otherwise Delay is the milliseconds since the last step, or since
					// StartRecord for the first one. For example, after StartRecord(1), steps at
					// 250 and 400 ms get delays 250 and 150.
					if (Macro.MacroCount == 0)
					{
						Macro.Watchtime.Start();
					}
					else
					{
						Macro.Time2 = Macro.Watchtime.ElapsedMilliseconds;
						keyStep.Delay = Convert.ToString(Macro.Time2 - Macro.Time1);
						Macro.Time1 = Macro.Time2;
					}
					// Only emitted steps advance the counter, so step numbers stay consecutive.
					Macro.MacroCount++;
				}
				// Copies the report into the snapshot by index. A report list longer than the one
				// made by initKeyDatax throws ArgumentOutOfRangeException, and a shorter one
				// leaves the older tail values in place.
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < KeyboardData[i].Count; j++)
					{
						Macro.KeyboardDatax[i][j] = KeyboardData[i][j];
					}
				}
				return keyStep;
			}
			// Mouse branch: field 1 of list 0 is 0 and mouse field 1 is nonzero.
			if (Convert.ToInt32(KeyboardData[0][1]) == 0 && Convert.ToInt32(KeyboardData[1][1]) != 0)
			{
				Macro.Macrox mouseStep = new Macro.Macrox();
				// A step is made when mouse field 1 or 2 changed or field 0 is nonzero, so a
				// nonzero field 0 gives a step even for a report identical to the last one.
				// GetMouseData receives field 1 and then field 0.
				if (Convert.ToInt32(KeyboardData[1][1]) != Convert.ToInt32(Macro.KeyboardDatax[1][1]) || Convert.ToInt32(KeyboardData[1][2]) != Convert.ToInt32(Macro.KeyboardDatax[1][2]) || Convert.ToInt32(KeyboardData[1][0]) != 0)
				{
					string[] mouseData = Macro.GetMouseData(Convert.ToInt32(KeyboardData[1][1]), Convert.ToInt32(KeyboardData[1][0]));
					// A null action from GetMouseData means the event has no mapping. In that case
					// the step is dropped, but the input is still remembered.
					if (mouseData[1] == null)
					{
						return mouseStep;
					}
					// The mouse array's field 2 goes to VisualKcode, 3 to Kcode, 0 to Button and 1
					// to Action.
					mouseStep.VisualKcode = mouseData[2];
					mouseStep.Kcode = mouseData[3];
					mouseStep.Button = mouseData[0];
					mouseStep.Action = mouseData[1];
					mouseStep.No = Macro.MacroCount.ToString();
					// Same timing as the keyboard branch. Both branches share MacroCount, Time1
					// and Watchtime, so each delay runs from the previous step whatever its
					// device.
					if (Macro.MacroCount == 0)
					{
						Macro.Watchtime.Start();
					}
					else
					{
						Macro.Time2 = Macro.Watchtime.ElapsedMilliseconds;
						mouseStep.Delay = Convert.ToString(Macro.Time2 - Macro.Time1);
						Macro.Time1 = Macro.Time2;
					}
					Macro.MacroCount++;
				}
				// The snapshot is refreshed only when this loop is reached; the early return above
				// leaves it holding the previous report.
				for (int k = 0; k < 3; k++)
				{
					for (int l = 0; l < KeyboardData[k].Count; l++)
					{
						Macro.KeyboardDatax[k][l] = KeyboardData[k][l];
					}
				}
				return mouseStep;
			}
			// Any other combination gives an empty step and leaves the snapshot unchanged. This
			// covers list 0 field 1 other than 0 or 1, or a mouse field 1 of 0.
			return new Macro.Macrox();
		}

		/// <summary>
		/// Reverse lookup. Each entry's field 1 is parsed as hex and compared with ScanCode, and
		/// the first match returns its field 3 parsed as hex; with no match it returns 0. For
		/// example, an entry whose field 1 is "1E" matches ScanCode 30. The strings are parsed
		/// again on every call, and a field 1 or 3 that is not hex throws FormatException.
		/// </summary>
		public static int GetKeyCode(int ScanCode, string C)
		{
			if (ScanCode == Convert.ToInt32(Macro.B04[1], 16))
			{
				return Convert.ToInt32(Macro.B04[3], 16);
			}
			// Entries B59 to B62 also need C to equal the entry's field 0. When C differs the
			// search goes on, and a later entry with the same field 1 can still match on scan code
			// alone.
			if (ScanCode == Convert.ToInt32(Macro.B59[1], 16) && C == Macro.B59[0])
			{
				return Convert.ToInt32(Macro.B59[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5A[1], 16) && C == Macro.B5A[0])
			{
				return Convert.ToInt32(Macro.B5A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5B[1], 16) && C == Macro.B5B[0])
			{
				return Convert.ToInt32(Macro.B5B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5C[1], 16) && C == Macro.B5C[0])
			{
				return Convert.ToInt32(Macro.B5C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5D[1], 16) && C == Macro.B5D[0])
			{
				return Convert.ToInt32(Macro.B5D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5E[1], 16) && C == Macro.B5E[0])
			{
				return Convert.ToInt32(Macro.B5E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B5F[1], 16) && C == Macro.B5F[0])
			{
				return Convert.ToInt32(Macro.B5F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B60[1], 16) && C == Macro.B60[0])
			{
				return Convert.ToInt32(Macro.B60[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B61[1], 16) && C == Macro.B61[0])
			{
				return Convert.ToInt32(Macro.B61[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B62[1], 16) && C == Macro.B62[0])
			{
				return Convert.ToInt32(Macro.B62[3], 16);
			}
			// From here on C is ignored. When two entries share a field 1 value only the earlier
			// one can be returned, so reordering these checks changes results.
			if (ScanCode == Convert.ToInt32(Macro.B05[1], 16))
			{
				return Convert.ToInt32(Macro.B05[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B06[1], 16))
			{
				return Convert.ToInt32(Macro.B06[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B07[1], 16))
			{
				return Convert.ToInt32(Macro.B07[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B08[1], 16))
			{
				return Convert.ToInt32(Macro.B08[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B09[1], 16))
			{
				return Convert.ToInt32(Macro.B09[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0A[1], 16))
			{
				return Convert.ToInt32(Macro.B0A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0B[1], 16))
			{
				return Convert.ToInt32(Macro.B0B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0C[1], 16))
			{
				return Convert.ToInt32(Macro.B0C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0D[1], 16))
			{
				return Convert.ToInt32(Macro.B0D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0E[1], 16))
			{
				return Convert.ToInt32(Macro.B0E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B0F[1], 16))
			{
				return Convert.ToInt32(Macro.B0F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B10[1], 16))
			{
				return Convert.ToInt32(Macro.B10[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B11[1], 16))
			{
				return Convert.ToInt32(Macro.B11[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B12[1], 16))
			{
				return Convert.ToInt32(Macro.B12[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B13[1], 16))
			{
				return Convert.ToInt32(Macro.B13[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B14[1], 16))
			{
				return Convert.ToInt32(Macro.B14[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B15[1], 16))
			{
				return Convert.ToInt32(Macro.B15[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B16[1], 16))
			{
				return Convert.ToInt32(Macro.B16[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B17[1], 16))
			{
				return Convert.ToInt32(Macro.B17[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B18[1], 16))
			{
				return Convert.ToInt32(Macro.B18[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B19[1], 16))
			{
				return Convert.ToInt32(Macro.B19[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1A[1], 16))
			{
				return Convert.ToInt32(Macro.B1A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1B[1], 16))
			{
				return Convert.ToInt32(Macro.B1B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1C[1], 16))
			{
				return Convert.ToInt32(Macro.B1C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1D[1], 16))
			{
				return Convert.ToInt32(Macro.B1D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1E[1], 16))
			{
				return Convert.ToInt32(Macro.B1E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B1F[1], 16))
			{
				return Convert.ToInt32(Macro.B1F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B20[1], 16))
			{
				return Convert.ToInt32(Macro.B20[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B21[1], 16))
			{
				return Convert.ToInt32(Macro.B21[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B22[1], 16))
			{
				return Convert.ToInt32(Macro.B22[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B23[1], 16))
			{
				return Convert.ToInt32(Macro.B23[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B24[1], 16))
			{
				return Convert.ToInt32(Macro.B24[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B25[1], 16))
			{
				return Convert.ToInt32(Macro.B25[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B26[1], 16))
			{
				return Convert.ToInt32(Macro.B26[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B27[1], 16))
			{
				return Convert.ToInt32(Macro.B27[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B28[1], 16))
			{
				return Convert.ToInt32(Macro.B28[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B29[1], 16))
			{
				return Convert.ToInt32(Macro.B29[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2A[1], 16))
			{
				return Convert.ToInt32(Macro.B2A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2B[1], 16))
			{
				return Convert.ToInt32(Macro.B2B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2C[1], 16))
			{
				return Convert.ToInt32(Macro.B2C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2D[1], 16))
			{
				return Convert.ToInt32(Macro.B2D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2E[1], 16))
			{
				return Convert.ToInt32(Macro.B2E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B2F[1], 16))
			{
				return Convert.ToInt32(Macro.B2F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B30[1], 16))
			{
				return Convert.ToInt32(Macro.B30[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B31[1], 16))
			{
				return Convert.ToInt32(Macro.B31[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B33[1], 16))
			{
				return Convert.ToInt32(Macro.B33[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B34[1], 16))
			{
				return Convert.ToInt32(Macro.B34[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B35[1], 16))
			{
				return Convert.ToInt32(Macro.B35[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B36[1], 16))
			{
				return Convert.ToInt32(Macro.B36[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B37[1], 16))
			{
				return Convert.ToInt32(Macro.B37[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B38[1], 16))
			{
				return Convert.ToInt32(Macro.B38[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B39[1], 16))
			{
				return Convert.ToInt32(Macro.B39[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3A[1], 16))
			{
				return Convert.ToInt32(Macro.B3A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3B[1], 16))
			{
				return Convert.ToInt32(Macro.B3B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3C[1], 16))
			{
				return Convert.ToInt32(Macro.B3C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3D[1], 16))
			{
				return Convert.ToInt32(Macro.B3D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3E[1], 16))
			{
				return Convert.ToInt32(Macro.B3E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B3F[1], 16))
			{
				return Convert.ToInt32(Macro.B3F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B40[1], 16))
			{
				return Convert.ToInt32(Macro.B40[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B41[1], 16))
			{
				return Convert.ToInt32(Macro.B41[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B42[1], 16))
			{
				return Convert.ToInt32(Macro.B42[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B43[1], 16))
			{
				return Convert.ToInt32(Macro.B43[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B44[1], 16))
			{
				return Convert.ToInt32(Macro.B44[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B45[1], 16))
			{
				return Convert.ToInt32(Macro.B45[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B46[1], 16))
			{
				return Convert.ToInt32(Macro.B46[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B47[1], 16))
			{
				return Convert.ToInt32(Macro.B47[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B48[1], 16))
			{
				return Convert.ToInt32(Macro.B48[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B49[1], 16))
			{
				return Convert.ToInt32(Macro.B49[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4A[1], 16))
			{
				return Convert.ToInt32(Macro.B4A[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4B[1], 16))
			{
				return Convert.ToInt32(Macro.B4B[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4C[1], 16))
			{
				return Convert.ToInt32(Macro.B4C[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4D[1], 16))
			{
				return Convert.ToInt32(Macro.B4D[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4E[1], 16))
			{
				return Convert.ToInt32(Macro.B4E[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B4F[1], 16))
			{
				return Convert.ToInt32(Macro.B4F[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B50[1], 16))
			{
				return Convert.ToInt32(Macro.B50[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B51[1], 16))
			{
				return Convert.ToInt32(Macro.B51[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B52[1], 16))
			{
				return Convert.ToInt32(Macro.B52[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B53[1], 16))
			{
				return Convert.ToInt32(Macro.B53[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B54[1], 16))
			{
				return Convert.ToInt32(Macro.B54[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B55[1], 16))
			{
				return Convert.ToInt32(Macro.B55[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B56[1], 16))
			{
				return Convert.ToInt32(Macro.B56[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B57[1], 16))
			{
				return Convert.ToInt32(Macro.B57[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B58[1], 16))
			{
				return Convert.ToInt32(Macro.B58[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B63[1], 16))
			{
				return Convert.ToInt32(Macro.B63[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B64[1], 16))
			{
				return Convert.ToInt32(Macro.B64[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.B65[1], 16))
			{
				return Convert.ToInt32(Macro.B65[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE01[1], 16))
			{
				return Convert.ToInt32(Macro.BE01[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE11[1], 16))
			{
				return Convert.ToInt32(Macro.BE11[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE21[1], 16))
			{
				return Convert.ToInt32(Macro.BE21[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE31[1], 16))
			{
				return Convert.ToInt32(Macro.BE31[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE41[1], 16))
			{
				return Convert.ToInt32(Macro.BE41[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE51[1], 16))
			{
				return Convert.ToInt32(Macro.BE51[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE61[1], 16))
			{
				return Convert.ToInt32(Macro.BE61[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BE71[1], 16))
			{
				return Convert.ToInt32(Macro.BE71[3], 16);
			}
			// BFF3 to BFF7 are checked before BFF1 and BFF2, the two that
			// ReturnMouseUserDefineCode matches by their field 0 name.
			if (ScanCode == Convert.ToInt32(Macro.BFF3[1], 16))
			{
				return Convert.ToInt32(Macro.BFF3[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF4[1], 16))
			{
				return Convert.ToInt32(Macro.BFF4[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF5[1], 16))
			{
				return Convert.ToInt32(Macro.BFF5[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF6[1], 16))
			{
				return Convert.ToInt32(Macro.BFF6[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF7[1], 16))
			{
				return Convert.ToInt32(Macro.BFF7[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF1[1], 16))
			{
				return Convert.ToInt32(Macro.BFF1[3], 16);
			}
			if (ScanCode == Convert.ToInt32(Macro.BFF2[1], 16))
			{
				return Convert.ToInt32(Macro.BFF2[3], 16);
			}
			return 0;
		}
	}
}
