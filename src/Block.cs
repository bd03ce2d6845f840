namespace IxreNo
{
  internal class Block
  {
    const byte FILL_CHAR = 0xff;
    private int byteCount;
    public int ByteCount { get { return byteCount; } }
    private byte[] data;
    public byte[] Data { get { return data; } }

    /// <summary>
    /// Copies currentBlockSize bytes starting at codeImageIndex; the caller must keep
    /// codeImageIndex + currentBlockSize within codeImage.
    /// </summary>
    public Block(byte[] codeImage, int codeImageIndex, int blockSize, int currentBlockSize)
    {
      byteCount = currentBlockSize;
      data = new byte[blockSize];

      // Fill in the data field
      for (int i = 0; i < blockSize; i++)
      {
        data[i] = FILL_CHAR;
      }

      // Only the first currentBlockSize bytes are overwritten, so a short last block keeps the fill.
      for (int i = 0; i < currentBlockSize; i++)
      {
        data[i] = codeImage[i + codeImageIndex];
      }
    }
  }
}
