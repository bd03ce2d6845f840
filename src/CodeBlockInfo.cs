using System;
using System.Collections.Generic;

namespace IxreNo
{
    /// <summary>
    /// One code block a device reports: its platform ID, whether it holds valid firmware, and the
    /// four version bytes in the order SerialPortConnection passes them (major = majorLow, minor =
    /// majorHigh, build = minorLow, protocol = minorHigh).
    /// </summary>
    class CodeBlockInfo
    {
        private byte platformID;
        private bool valid;
        private FirmwareVersion version;

        public CodeBlockInfo(byte platformID, bool blk, byte major, byte minor, byte build, byte protocol)
        {
            this.platformID = platformID;
            this.valid = blk;
            this.version = new FirmwareVersion(platformID, major, minor, build, protocol);
        }

        public byte PlatformID
        {
            get { return platformID; }
        }

        public bool Valid
        {
            get { return valid; }
        }

        public FirmwareVersion Version
        {
            get { return version; }
        }
    }

    /// <summary>
    /// The code blocks of one version reply, in the order the device listed them.
    /// </summary>
    class CodeBlocksSupported
    {
        private List<CodeBlockInfo> codeBlocks = new List<CodeBlockInfo>();

        public void AddCodeBlockInfo(byte platformID, bool blk, byte major, byte minor, byte build, byte protocol)
        {
            codeBlocks.Add(new CodeBlockInfo(platformID, blk, major, minor, build, protocol));
        }

        public CodeBlockInfo GetCodeBlockInfo(int index)
        {
            return codeBlocks[index];
        }

        public int NumberSupported
        {
            get { return codeBlocks.Count; }
        }

        public bool PlatformSupported(byte platformID)
        {
            return FindPlatform(platformID) != null;
        }

        /// <summary>
        /// Null when the device reported no block for the platform.
        /// </summary>
        public FirmwareVersion PlatformVersionInfo(byte platformID)
        {
            CodeBlockInfo codeBlock = FindPlatform(platformID);
            return codeBlock == null ? null : codeBlock.Version;
        }

        public bool PlatformVersionValid(byte platformID)
        {
            CodeBlockInfo codeBlock = FindPlatform(platformID);
            return codeBlock != null && codeBlock.Valid;
        }

        private CodeBlockInfo FindPlatform(byte platformID)
        {
            return codeBlocks.Find(codeBlock => codeBlock.PlatformID == platformID);
        }
    }
}
