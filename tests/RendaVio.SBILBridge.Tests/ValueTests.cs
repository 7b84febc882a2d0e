/*
 * Tests the value types. Native SInfo and CSMValue blocks in zeroed memory feed the property
 * wrappers, which take both pointers over. The tests check CSMValue word copying, the key
 * collection's slot layout, version packing, channel numbers, digital program info and the debug
 * code texts.
 */
using System;
using System.Runtime.InteropServices;
using RendaVio.SBILBridge.Defs;
using SBIL;
using Xunit;

namespace RendaVio.SBILBridge.Tests
{
	public unsafe class ValueTests
	{
		/// <summary>
		/// AllocZeroed leaves every unset field zero, and the test never frees the block because
		/// the property constructor takes it over.
		/// </summary>
		private static CSMValue.SInfo* NewInfo(int flags, int minimum, int maximum, int* enumValues, int enumCount)
		{
			CSMValue.SInfo* info = (CSMValue.SInfo*)NativeMemory.AllocZeroed((nuint)sizeof(CSMValue.SInfo));
			info->flags = flags;
			info->minimum = minimum;
			info->maximum = maximum;
			info->enumCount = enumCount;
			info->enumValues = enumValues;
			return info;
		}

		private static CSMValue* NewValue(CSMValue.Type type)
		{
			CSMValue* value = (CSMValue*)NativeMemory.AllocZeroed((nuint)sizeof(CSMValue));
			value->type = type;
			return value;
		}

		[Fact]
		public void EnumeratedProperty_ReportsFlagsEnumValuesAndName_AndTakesOverInfoAndValue()
		{
			// The enum values live on the stack, which is enough since the property is only read
			// inside the using block.
			int* enumValues = stackalloc int[] { 10, 20, 40 };
			std.PropertyInfoRef infoRef = new std.PropertyInfoRef { infoPtr = NewInfo(6, 0, 0, enumValues, 3) };
			std.ValueInfoRef valueRef = new std.ValueInfoRef { valuePtr = NewValue(CSMValue.Type.VVT_String) };

			using (EnumeratedProperty property = new EnumeratedProperty(null, SBILProperty.SbilPropEncodeResolution, &infoRef, &valueRef))
			{
				// The constructor takes over both blocks and nulls the caller's refs.
				Assert.True(infoRef.infoPtr == null && valueRef.valuePtr == null);
				// Flags 6 read back as read-only and password, but not modified or auto-refresh.
				Assert.True(property.IsReadOnly);
				Assert.True(property.IsPassword);
				Assert.False(property.IsModified);
				Assert.False(property.IsAutoRefresh);
				Assert.Equal(3, property.EnumCount);
				Assert.Equal(new[] { 10, 20, 40 }, new[] { property[0], property[1], property[2] });
				Assert.Equal(typeof(string), property.ValueType);
				// The name is the SBILProperty member name.
				Assert.Equal("SbilPropEncodeResolution", property.Name);
			}
		}

		[Fact]
		public void RangedProperty_ReportsRange_KeepsItsValue_AndANumberAsNameWhereTheIdHasNone()
		{
			std.PropertyInfoRef infoRef = new std.PropertyInfoRef { infoPtr = NewInfo(9, -5, 250, null, 0) };
			CSMValue* value = NewValue(CSMValue.Type.VVT_I4);
			value->u.iValue = 37;
			std.ValueInfoRef valueRef = new std.ValueInfoRef { valuePtr = value };

			using (RangedProperty property = new RangedProperty(null, (SBILProperty)4321, &infoRef, &valueRef))
			{
				// The value is kept unchanged at 37.
				Assert.Equal(37, value->u.iValue);
				Assert.Equal(-5, property.MinRange);
				Assert.Equal(250, property.MaxRange);
				Assert.True(property.IsModified && property.IsAutoRefresh);
				Assert.Equal(typeof(int), property.ValueType);
				// 4321 matches no SBILProperty member, so the name is its decimal text.
				Assert.Equal("4321", property.Name);
			}
		}

		[Fact]
		public void CopyFrom_CopiesEveryWord_SettingTheDataWordThroughTheModule()
		{
			CSMValue source;
			// Both values are handled as four 32-bit words, with the type in the first word.
			int* words = (int*)&source;
			words[0] = (int)CSMValue.Type.VVT_Interface;
			words[1] = 77;
			words[2] = 8;
			words[3] = -12;
			CSMValue target;
			int* targetWords = (int*)&target;
			for (int i = 0; i < 4; i++)
				targetWords[i] = 1000 + i;

			CSMValue.CopyFrom(&target, &source);

			// All four words are copied, including 3 for VVT_Interface.
			Assert.Equal(new[] { 3, 77, 8, -12 }, new[] { targetWords[0], targetWords[1], targetWords[2], targetWords[3] });
			// Destroy leaves the data word at 0.
			CSMValue.Destroy(&target);
			Assert.Equal(0, target.u.iValue);
		}

		[Fact]
		public void KeyCollection_GrowsOneEightByteSlotPerKey()
		{
			// Each key takes an 8-byte slot, with its byte code at offset 0 and its int at offset
			// 4. The one-argument KeyInfo stores 0, so the third key sits at 16 with -1 at 20.
			using (Input.KeyCollection keys = new Input.KeyCollection())
			{
				keys.Add(new Input.KeyInfo(1));
				keys.Add(new Input.KeyInfo(2, 500));
				keys.Add(new Input.KeyInfo(250, -1));

				Assert.Equal(3, keys.Count);
				byte* slots = (byte*)keys.Keys;
				Assert.Equal(new byte[] { 1, 2, 250 }, new[] { slots[0], slots[8], slots[16] });
				Assert.Equal(new[] { 0, 500, -1 }, new[] { *(int*)(slots + 4), *(int*)(slots + 12), *(int*)(slots + 20) });
			}
		}

		[Fact]
		public void VersionUtils_UnpacksAHighMajorAndANegativeBuild()
		{
			// Major and minor take one byte each and the build takes the low 16 bits: 0x02, 0x05
			// and 0x012C = 300.
			Assert.Equal(0x0205012C, VersionUtils.Pack(2, 5, 300));

			// Major 200 is 0xC8, which sets the top bit and makes the packed int negative.
			// Unpacking still gives 200 for the major and sign-extends the build back to -2.
			int version = VersionUtils.Pack(200, 7, -2);

			Assert.True(version < 0);
			Assert.Equal(200, VersionUtils.UnpackMajor(version));
			Assert.Equal(7, VersionUtils.UnpackMinor(version));
			Assert.Equal(-2, VersionUtils.UnpackBuild(version));
		}

		[Fact]
		public void ChannelNumber_ShowsTheMinorOnlyWhereThereIsOne()
		{
			// A negative minor, or no minor at all, shows the major alone.
			Assert.Equal("7.2", new TunerChannel.ChannelNumber(7, 2).AsString);
			Assert.Equal("7", new TunerChannel.ChannelNumber(7, -4).AsString);
			Assert.Equal("12", new TunerChannel.ChannelNumber(12).AsString);
		}

		[Fact]
		public void DigitalProgramInfo_ReadsNumberNameEncryptionAndAudioInformation()
		{
			ISBTunerChannel.tagDigitalProgramInfo block = new ISBTunerChannel.tagDigitalProgramInfo();
			block.programNumber = 42;
			"News".AsSpan().CopyTo(new System.Span<char>(block.programName, 32));
			block.flags = 2;

			// The program info is read at construction, so setting flags to 1 afterwards leaves
			// encrypted reporting true.
			TunerChannel.DigitalProgramInfo encrypted = new TunerChannel.DigitalProgramInfo(&block);
			block.flags = 1;
			TunerChannel.DigitalProgramInfo clear = new TunerChannel.DigitalProgramInfo(&block);

			Assert.Equal(42, encrypted.ProgramNumber);
			Assert.Equal("News", encrypted.ProgramName);
			Assert.True(encrypted.IsEncrypted);
			Assert.False(clear.IsEncrypted);
			Assert.NotNull(encrypted.AudioInformation);
		}

		[Fact]
		public void DbgTexts_ComeBackAsStrings_WithTheCodesBitPattern()
		{
			// The status code -1 comes back as its unsigned bit pattern, 4294967295.
			Assert.Equal("event code 6", Misc.DbgEventCodeA(6));
			Assert.Equal("operation code 1041", Misc.DbgOperationCodeA(1041));
			Assert.Equal("status code 4294967295", Misc.DbgStatusCodeA(-1));
		}
	}
}
