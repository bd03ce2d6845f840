/*
 * Reads an Intel HEX firmware file into a flat byte array, reading the file twice. The first pass
 * follows type 4 extended linear address records and type 0 data records to find the lowest
 * absolute address, handed back through baseAddress, and the image size. The second pass allocates
 * that many bytes, fills them with 0xFF and copies each data record's bytes to its absolute
 * address minus the base. Other record types and lines not starting with ':' are skipped.
 */
using System;
using System.IO;

namespace IxreNo
{
    class FirmwareFiles
    {
        /// <summary>
        /// Absolute addresses are the 16-bit record address plus the current type 4 offset.
        /// Example: a type 4 record holding 0001 sets the offset to 0x10000; data records at 0000
        /// and 0010, 16 bytes each, give base 0x10000 and size 0x10010 - 0x10000 + 16 = 32.
        /// </summary>
        private static UInt32 FindCodeImageSize(String firmwareFile, ref UInt32 baseAddress, bool throwException)
        {
            UInt32 maxAddress = 0;
            StreamReader reader = null;
            UInt32 devOffset = 0;
            UInt32 codeImageSize = 0;
            // Tells the first data record, which sets the base outright, apart from later ones,
            // which may only lower it.
            bool dataRecordSeen = false;

            try
            {
                reader = new StreamReader(firmwareFile);

                while (!reader.EndOfStream)
                {
                    String record = reader.ReadLine();

                    if (record.StartsWith(":"))
                    {
                        int type = ExtractTypeField(record);


                        switch (type)
                        {
                            case 0:
                                {
                                    UInt32 address = ExtractAddressField(record);
                                    if (!dataRecordSeen)
                                    {
                                        baseAddress = address + devOffset;
                                        dataRecordSeen = true;
                                    }
                                    // A record at the current maximum, such as the first one
                                    // at the start of a type 4 segment, also sets the end.
                                    if (address + devOffset >= maxAddress)
                                    {
                                        maxAddress = address + devOffset;
                                        codeImageSize = maxAddress - baseAddress + ExtractLengthField(record);
                                    }

                                    // Continuing the example, a later record at 0xFFF0 with offset
                                    // 0 lies 16 below the base, so the size grows to 48 and the
                                    // base becomes 0xFFF0.
                                    if (address + devOffset < baseAddress)
                                    {
                                        // When the base moves down the image grows by the same
                                        // amount; its end, the end of the highest record, stays.
                                        codeImageSize = codeImageSize + baseAddress - (address + devOffset);
                                        baseAddress = address + devOffset;
                                    }

                                    continue;
                                }
                            case 4:
                                {
                                    // The extended address gives the upper 16 bits of the absolute
                                    // address, hence the multiplication by 65536.
                                    devOffset = ExtractExtendedAddressField(record) * 65536;

                                    if (!dataRecordSeen)
                                    {
                                        baseAddress = devOffset;
                                    }

                                    if (devOffset > maxAddress)
                                    {
                                        maxAddress = devOffset;
                                    }
                                }
                                break;
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                // Errors return size 0, which the caller treats as an empty image; only with
                // throwException true is a message shown.
                if (throwException)
                {
                    LoaderApplication.ShowExceptionMessage(ex);
                    codeImageSize = 0;
                }
                else
                {
                    codeImageSize = 0;
                }
            }

            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return codeImageSize;
        }

        /// <summary>
        /// The returned array holds the image from baseAddress onward; the size pass sets
        /// baseAddress before the copy pass uses it. An empty array means a file with no data
        /// records or a failed read or parse. The copy pass shows a message on failure whatever
        /// throwException is.
        /// </summary>
        public static byte[] ReadFirmwareFileIntoCodeImage(String firmwareFile, ref UInt32 baseAddress, bool throwException)
        {
            UInt32 devOffset = 0;

            byte[] imageFile = new byte[FindCodeImageSize(firmwareFile, ref baseAddress, throwException)];

            // A zero size skips the second read of the file.
            if (imageFile.Length == 0)
            {
                return imageFile;
            }

            // Gaps between data records keep this fill value.
            for (int x = 0; x < imageFile.Length - 1; x++)
            {
                imageFile[x] = 0xff;
            }

            StreamReader reader = null;

            try
            {
                reader = new StreamReader(firmwareFile);

                while (!reader.EndOfStream)
                {
                    String record = reader.ReadLine();

                    if (record.StartsWith(":"))
                    {
                        int type = ExtractTypeField(record);

                        switch (type)
                        {
                            case 0:
                                {
                                    UInt32 length = ExtractLengthField(record);
                                    UInt32 address = ExtractAddressField(record);
                                    byte[] bytes = ExtractData(record, length);

                                    for (int i = 0; i < bytes.Length; i++)
                                    {
                                        // The target index is the record's absolute address minus
                                        // the base plus the byte's place; an index outside the
                                        // array throws and ends in the catch below.
                                        imageFile[devOffset + address - baseAddress + i] = bytes[i];
                                    }
                                }
                                break;
                            case 4:
                                {
                                    // This pass must track the offset the same way as the size
                                    // pass, so that addresses here match those used to size the
                                    // array.
                                    devOffset = ExtractExtendedAddressField(record) * 65536;
                                }
                                break;
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                LoaderApplication.ShowExceptionMessage(ex);
                imageFile = new byte[0];
            }

            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return imageFile;
        }

        private static UInt32 ExtractLengthField(String record)
        {

            char MsNibbleLengthByte = record[1];
            char LsNibbleLengthByte = record[2];
            UInt32 length = ExtractByteFromHexDigits(MsNibbleLengthByte, LsNibbleLengthByte);
            return length;
        }

        private static byte[] ExtractData(String record, UInt32 numberOfBytes)
        {
            byte[] data = new byte[numberOfBytes];

            // Data follows ':' (1 character), the length (2), the address (4) and the type (2), so
            // it starts at index 9. Each byte takes two characters, and a record shorter than its
            // length field throws.
            int index = 9;
            for (int i = 0; i < numberOfBytes; i++)
            {
                data[i] = ExtractByteFromHexDigits(record[index], record[index + 1]);
                index = index + 2;
            }
            return data;
        }

        /// <summary>
        /// Characters 3 to 6 hold the 16-bit load address, parsed as hex.
        /// </summary>
        private static UInt32 ExtractAddressField(String record)
        {
            UInt32 addressField = UInt16.Parse(record.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);

            return addressField;
        }

        /// <summary>
        /// A type 4 record carries its two data bytes at characters 9 to 12.
        /// </summary>
        private static UInt32 ExtractExtendedAddressField(String record)
        {
            UInt32 addressField = UInt16.Parse(record.Substring(9, 4), System.Globalization.NumberStyles.HexNumber);

            return addressField;
        }

        private static int ExtractTypeField(String record)
        {
            UInt32 type = UInt16.Parse(record.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);

            return (int)type;
        }

        /// <summary>
        /// Example: '3' and 'F' give (3 &lt;&lt; 4) | 15 = 0x3F.
        /// </summary>
        private static byte ExtractByteFromHexDigits(char leftNibbleChar, char rightNibbleChar)
        {
            int leftNibble = HexCharToNum(leftNibbleChar);
            int rightNibble = HexCharToNum(rightNibbleChar);
            return (byte)((leftNibble << 4) | rightNibble); //two hexadecimal digits to an 8-bit binary number
        }

        private static int HexCharToNum(char hexChar)
        {
            // Digits map by their low four bits, since '0' to '9' are 0x30 to 0x39. Only uppercase
            // 'A' to 'F' are accepted, so lowercase length or data digits throw ArgumentException,
            // which the try blocks in both passes catch.
            if ((hexChar >= '0') && (hexChar <= '9')) return hexChar & 0x0F;
            else if ((hexChar >= 'A') && (hexChar <= 'F')) return 10 + (hexChar - 'A');
            else throw new ArgumentException("Expected Hexidecimal Character: " + hexChar);
        }

    }
}
