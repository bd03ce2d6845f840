/*
 * Holds a device ID and a 32-bit firmware version number, and reads that number from fixed offsets
 * in a code image. The number is four bytes combined little-endian, minorLow lowest, and is split
 * in decimal: the major part is the number divided by 100 and the minor part the remainder. It is
 * shown as "v<major>.<minor>" with two minor digits. VersionInCodeImage picks the offsets by
 * device ID and accepts an image only if the byte at a marker offset equals that ID. The
 * comparison operators order objects by major part, then minor part.
 */
using System;

namespace IxreNo
{
    class FirmwareVersion
    {
        /// <summary>
        /// Set only by the constructors; VersionInCodeImage passes its own deviceID argument into
        /// the object it returns.
        /// </summary>
        private byte deviceID;
        private byte majorLow;
        private byte majorHigh;
        private byte minorLow;
        private byte minorHigh;
        private int minorVersion;
        private int majorVersion;
        /// <summary>
        /// The combined number from which majorVersion and minorVersion are derived; the
        /// constructors and VersionInCodeImage set all three together.
        /// </summary>
        private long version;

        public byte DeviceID
        {
            get { return deviceID; }
        }

        /// <summary>
        /// The text is looked up through Platforms for the stored ID on every read.
        /// </summary>
        public string DeviceString
        {
            get { return Platforms.PlatformIDToDeviceDescription(deviceID); }
        }

        /// <summary>
        /// The byte setters change only their own field: they do not recompute Version,
        /// MajorVersion or MinorVersion, and the comparison operators read only the last two.
        /// </summary>
        public byte MajorLow
        {
            get { return this.majorLow; }
            set { this.majorLow = value; }
        }

        public byte MajorHigh
        {
            get { return this.majorHigh; }
            set { this.majorHigh = value; }
        }

        public byte MinorLow
        {
            get { return this.minorLow; }
            set { this.minorLow = value; }
        }

        public byte MinorHigh
        {
            get { return this.minorHigh; }
            set { this.minorHigh = value; }
        }

        public int MinorVersion
        {
            get { return this.minorVersion; }
            set { this.minorVersion = value; }
        }

        public int MajorVersion
        {
            get { return this.majorVersion; }
            set { this.majorVersion = value; }
        }

        public long Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public string VersionStringProperty
        { 
            get { return VersionString(); } 
        }

        /// <summary>
        /// Example: minorLow 0x0B and minorHigh 0x04 with zero major bytes give version 0x040B =
        /// 1035, so major 10 and minor 35, shown as v10.35. The byte names therefore do not map
        /// onto the major and minor parts.
        /// </summary>
        public FirmwareVersion(byte deviceID, byte majorLow, byte majorHigh, byte minorLow, byte minorHigh)
        {
            version = (majorHigh << 24) + (majorLow << 16) + (minorHigh << 8) + minorLow;
            
            this.deviceID = deviceID;
            this.majorLow = majorLow;
            this.majorHigh = majorHigh;
            this.minorLow = minorLow;
            this.minorHigh = minorHigh;
            
            // Integer division followed by subtraction gives the remainder by 100, so for a
            // non-negative version the minor part is 0 to 99.
            majorVersion = (int)(version / 100);
            minorVersion = (int)(version - (majorVersion * 100));
        }

        /// <summary>
        /// Parses the string as a decimal 32-bit integer and splits it back into the four bytes,
        /// the reverse of the other constructor: "1035" gives minorLow 0x0B, minorHigh 0x04 and
        /// zero major bytes. Int32.Parse throws on text that is not a number or is out of range,
        /// and nothing here catches it.
        /// </summary>
        public FirmwareVersion(byte deviceID, string version_str)
        {
            version = Int32.Parse(version_str);

            this.deviceID = deviceID;
            
            minorLow = (byte)(version & 0xff);
            minorHigh = (byte)((version >> 8) & 0xff);
            majorLow = (byte)((version >> 16) & 0xff);
            majorHigh = (byte)((version >> 24) & 0xff);

            majorVersion = (int)(version / 100);
            minorVersion = (int)(version - (majorVersion * 100));
        }

        public int Major()
        {
            return this.majorVersion;
        }

        public int Minor()
        {
            return this.minorVersion;
        }

        /// <summary>
        /// The minor part is padded to two digits, so 1005 shows as v10.05 and 1035 as v10.35.
        /// </summary>
        public String VersionString()
        {
            return ("v" + this.Major().ToString() + "." + String.Format("{0:D2}", this.Minor()));
        }

        /// <summary>
        /// Returns true and fills version when the image is long enough and its marker byte equals
        /// deviceID. Otherwise it returns false, and version keeps the all-zero value set first,
        /// shown as v0.00. A null image throws at the first length check, and an empty image
        /// returns false for every ID. Two layouts are used. In versionLocation and
        /// versionLocation2 the ID sits four bytes before the first version byte. In
        /// versionLocation4 to versionLocation8, element 0 is the ID offset and elements 1 to 4 are
        /// the version bytes, again starting four bytes after it.
        /// </summary>
        public static bool VersionInCodeImage(byte deviceID, byte[] codeImage, out FirmwareVersion version)
        {
            int[] versionLocation = new int[] { 20, 21, 22, 23 };
            int[] versionLocation2 = new int[] { 101880, 101881, 101882, 101883 };
            int[] versionLocation4 = new int[] { 16320, 16324, 16325, 16326, 16327 };
            int[] versionLocation5 = new int[] { 8128, 8132, 8133, 8134, 8135 };
            int[] versionLocation6 = new int[] { 32704, 32708, 32709, 32710, 32711 };
            int[] versionLocation7 = new int[] { 24512, 24516, 24517, 24518, 24519 };
            int[] versionLocation8 = new int[] { 98304, 98308, 98309, 98310, 98311 };



            // Created before the switch so that the out parameter is assigned on every path, the
            // default one included.
            version = new FirmwareVersion(deviceID, 0x00, 0x00, 0x00, 0x00);

            switch (deviceID)
            {
                // Pattern shared by the cases at offset 20: more than 23 bytes ensures offset 23
                // exists, the ID must be at 20 - 4 = 16, and the version is read from offsets 20
                // to 23, minorLow first.
                case (byte)DeviceIDs.ETNController:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            // With bytes 0x0B, 0x04, 0x00, 0x00 at offsets 20 to 23 this yields
                            // 1035.
                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            // The fields are written directly, not through a constructor, so the
                            // object created before the switch is the one returned through the out
                            // parameter.
                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same layout and checks as the previous case, for its own ID.
                case (byte)DeviceIDs.Digits:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Two IDs share this branch; each is compared with the byte at 16, so the image
                // must carry the same ID as the one passed in.
                case (byte)DeviceIDs.Scoreboard:
                case (byte)DeviceIDs.STScoreboard:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Tries the offset-20 layout first; if the byte at 16 does not match, or the image
                // is too short, it tries a second layout that needs a much longer image.
                case (byte)DeviceIDs.Keyboard:
                case (byte)DeviceIDs.STKeyboard:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }

                    // The second layout needs more than 101885 bytes. The ID is at 101876, which
                    // is 101880 - 4, and the version bytes are at 101880 to 101883 from
                    // versionLocation2.
                    if (codeImage.Length > 101885)
                    {
                        if (codeImage[101876] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation2[0]];
                            version.minorHigh = codeImage[versionLocation2[1]];
                            version.majorLow = codeImage[versionLocation2[2]];
                            version.majorHigh = codeImage[versionLocation2[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }

                    return false;

                // Same offset-20 layout as the application cases above.
                case (byte)DeviceIDs.Handheld:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Both IDs use the offset-20 layout.
                case (byte)DeviceIDs.Radio:
                case (byte)DeviceIDs.STRadio:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Both IDs use the offset-20 layout.
                case (byte)DeviceIDs.MiniHandheld:
                case (byte)DeviceIDs.STKeypadUSB:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Reads the ID at 16 and the version at 20 to 23 like the offset-20 cases, but
                // accepts only images longer than 24599 bytes.
                case (byte)DeviceIDs.MiniHandheld3:
                case (byte)DeviceIDs.STMHH:
                    if (codeImage.Length > 24599)
                    {
                        if (codeImage[16] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // The literal 16 is the same offset the other cases write as versionLocation[0] -
                // 4.
                case (byte)DeviceIDs.DataOut:
                case (byte)DeviceIDs.STDataOut:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[16] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Boot cases read five-entry arrays. Here the ID is at 16320 (versionLocation4[0],
                // written as a literal) and the version at 16324 to 16327, and more than 16327
                // bytes covers the last of these.
                case (byte)DeviceIDs.DigitsBoot:
                    if (codeImage.Length > 16327)
                    {
                        if (codeImage[16320] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation4[1]];
                            version.minorHigh = codeImage[versionLocation4[2]];
                            version.majorLow = codeImage[versionLocation4[3]];
                            version.majorHigh = codeImage[versionLocation4[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same versionLocation4 layout as DigitsBoot.
                case (byte)DeviceIDs.ETNControllerBoot:
                    if (codeImage.Length > 16327)
                    {
                        if (codeImage[16320] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation4[1]];
                            version.minorHigh = codeImage[versionLocation4[2]];
                            version.majorLow = codeImage[versionLocation4[3]];
                            version.majorHigh = codeImage[versionLocation4[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Uses versionLocation5: ID at 8128 and version at 8132 to 8135, so the image must
                // exceed 8135 bytes.
                case (byte)DeviceIDs.RadioBoot:
                case (byte)DeviceIDs.STRadioBoot:
                    if (codeImage.Length > 8135)
                    {
                        if (codeImage[8128] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation5[1]];
                            version.minorHigh = codeImage[versionLocation5[2]];
                            version.majorLow = codeImage[versionLocation5[3]];
                            version.majorHigh = codeImage[versionLocation5[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same versionLocation4 layout as DigitsBoot.
                case (byte)DeviceIDs.HandheldBoot:
                    if (codeImage.Length > 16327)
                    {
                        if (codeImage[16320] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation4[1]];
                            version.minorHigh = codeImage[versionLocation4[2]];
                            version.majorLow = codeImage[versionLocation4[3]];
                            version.majorHigh = codeImage[versionLocation4[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Uses versionLocation6: ID at 32704 and version at 32708 to 32711, with an image
                // longer than 32711 bytes.
                case (byte)DeviceIDs.ScoreboardBoot:
                case (byte)DeviceIDs.STScoreboardBoot:
                    if (codeImage.Length > 32711)
                    {
                        if (codeImage[32704] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation6[1]];
                            version.minorHigh = codeImage[versionLocation6[2]];
                            version.majorLow = codeImage[versionLocation6[3]];
                            version.majorHigh = codeImage[versionLocation6[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same versionLocation6 layout as the scoreboard boot case.
                case (byte)DeviceIDs.KeyboardBoot:
                case (byte)DeviceIDs.STKeyboardBoot:
                    if (codeImage.Length > 32711)
                    {
                        if (codeImage[32704] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation6[1]];
                            version.minorHigh = codeImage[versionLocation6[2]];
                            version.majorLow = codeImage[versionLocation6[3]];
                            version.majorHigh = codeImage[versionLocation6[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Three IDs share versionLocation7: ID at 24512 and version at 24516 to 24519,
                // with an image longer than 24519 bytes.
                case (byte)DeviceIDs.MiniHandheldBoot:
                case (byte)DeviceIDs.STKeypadUSBBoot:
                case (byte)DeviceIDs.STKeypadBoot:
                    if (codeImage.Length > 24519)
                    {
                        if (codeImage[24512] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation7[1]];
                            version.minorHigh = codeImage[versionLocation7[2]];
                            version.majorLow = codeImage[versionLocation7[3]];
                            version.majorHigh = codeImage[versionLocation7[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same versionLocation7 layout as the previous case.
                case (byte)DeviceIDs.MiniHandheld3Boot:
                case (byte)DeviceIDs.STMHHBoot:
                    if (codeImage.Length > 24519)
                    {
                        if (codeImage[24512] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation7[1]];
                            version.minorHigh = codeImage[versionLocation7[2]];
                            version.majorLow = codeImage[versionLocation7[3]];
                            version.majorHigh = codeImage[versionLocation7[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Same versionLocation6 layout as the scoreboard boot case.
                case (byte)DeviceIDs.DataOutBoot:
                case (byte)DeviceIDs.STDataOutBoot:
                    if (codeImage.Length > 32711)
                    {
                        if (codeImage[32704] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation6[1]];
                            version.minorHigh = codeImage[versionLocation6[2]];
                            version.majorLow = codeImage[versionLocation6[3]];
                            version.majorHigh = codeImage[versionLocation6[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Uses the offset-20 layout, like the other application cases.
                case (byte)DeviceIDs.PicoExpansionApp:
                    if (codeImage.Length > 23)
                    {
                        if (codeImage[versionLocation[0] - 4] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation[0]];
                            version.minorHigh = codeImage[versionLocation[1]];
                            version.majorLow = codeImage[versionLocation[2]];
                            version.majorHigh = codeImage[versionLocation[3]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;
                // Uses versionLocation8: ID at 98304 and version at 98308 to 98311.
                case (byte)DeviceIDs.PicoExpansionBoot:
                    // The length check covers the last version offset, 98311.
                    if (codeImage.Length > 98311)
                    {
                        if (codeImage[98304] == deviceID)
                        {
                            version.minorLow = codeImage[versionLocation8[1]];
                            version.minorHigh = codeImage[versionLocation8[2]];
                            version.majorLow = codeImage[versionLocation8[3]];
                            version.majorHigh = codeImage[versionLocation8[4]];

                            version.version = (version.majorHigh << 24) + (version.majorLow << 16) + (version.minorHigh << 8) + version.minorLow;

                            version.majorVersion = (int)(version.version / 100);
                            version.minorVersion = (int)(version.version - (version.majorVersion * 100));

                            return true;
                        }
                    }
                    return false;

                // Any ID not listed returns false with the zeroed version.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Compares the major parts first and the minor parts only on a tie; for numbers built by
        /// the constructors and not negative, this matches ordering by Version. Example: v10.35
        /// &gt; v10.05 since the majors tie and 35 &gt; 5, and v11.00 &gt; v10.99 on the majors
        /// alone. Both operands are dereferenced, so neither may be null.
        /// </summary>
        public static bool operator >(FirmwareVersion version1, FirmwareVersion version2)
        {
            int majorVersion1, majorVersion2;
            int minorVersion1, minorVersion2;

            majorVersion1 = version1.majorVersion;
            minorVersion1 = version1.minorVersion;

            majorVersion2 = version2.majorVersion;
            minorVersion2 = version2.minorVersion;

            if (majorVersion1 > majorVersion2)
            {
                return true;
            }
            else if (majorVersion1 == majorVersion2)
            {
                if (minorVersion1 > minorVersion2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of &gt; with the comparisons reversed, so equal versions give false for both.
        /// </summary>
        public static bool operator <(FirmwareVersion version1, FirmwareVersion version2)
        {
            int majorVersion1, majorVersion2;
            int minorVersion1, minorVersion2;

            majorVersion1 = version1.majorVersion;
            minorVersion1 = version1.minorVersion;

            majorVersion2 = version2.majorVersion;
            minorVersion2 = version2.minorVersion;

            if (majorVersion1 < majorVersion2)
            {
                return true;
            }
            else if (majorVersion1 == majorVersion2)
            {
                if (minorVersion1 < minorVersion2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests equality of the major and minor parts, not reference equality. The device ID and
        /// byte fields are ignored, so versions read for different devices compare equal when their
        /// numbers match. Both operands are dereferenced, so even a comparison with null throws
        /// NullReferenceException rather than returning false.
        /// </summary>
        public static bool operator ==(FirmwareVersion version1, FirmwareVersion version2)
        {
            int majorVersion1, majorVersion2;
            int minorVersion1, minorVersion2;

            majorVersion1 = version1.majorVersion;
            minorVersion1 = version1.minorVersion;

            majorVersion2 = version2.majorVersion;
            minorVersion2 = version2.minorVersion;

            if (majorVersion1 != majorVersion2)
            {
                return false;
            }
            if (minorVersion1 != minorVersion2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exact negation of ==, with the same rule that neither operand may be null.
        /// </summary>
        public static bool operator !=(FirmwareVersion version1, FirmwareVersion version2)
        {
            int majorVersion1, majorVersion2;
            int minorVersion1, minorVersion2;

            majorVersion1 = version1.majorVersion;
            minorVersion1 = version1.minorVersion;

            majorVersion2 = version2.majorVersion;
            minorVersion2 = version2.minorVersion;

            if (majorVersion1 != majorVersion2)
            {
                return true;
            }
            if (minorVersion1 != minorVersion2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Built from &gt; and ==, so it follows their major-then-minor rule and their null rule.
        /// </summary>
        public static bool operator >=(FirmwareVersion version1, FirmwareVersion version2)
        {
            if (version1 > version2)
            {
                return true;
            }
            if (version1 == version2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Built from &lt; and ==, with the same rules.
        /// </summary>
        public static bool operator <=(FirmwareVersion version1, FirmwareVersion version2)
        {
            if (version1 < version2)
            {
                return true;
            }
            if (version1 == version2)
            {
                return true;
            }

            return false;
        }

    }
}
