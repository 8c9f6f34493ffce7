/*
 * Packs and unpacks small values inside byte arrays, either as the two 4-bit halves of one byte or
 * as a 16-bit little-endian word spanning two bytes. Setters modify the caller's array in place.
 */
using System;

namespace LADataEditor
{
  public static class Converter
  {
    /// <summary>
    /// カラーIDを上位4ビットに書き込む
    /// </summary>
    /// <param name="setvalue">書き込む値</param>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    public static void SetHighOrder(int setvalue, byte[] byteArr, int offset)
    {
      int tmpint = byteArr[offset];
      // ORs into the byte without clearing it, so the upper nibble must start at zero: byte 0x03
      // with setvalue 0xA becomes 0xA3, and setvalue bits above four fall off at the byte cast.
      tmpint = tmpint | (setvalue << 4);

      byteArr[offset] = (byte)tmpint;
    }


    /// <summary>
    /// カラーIDを下位4ビットに書き込む
    /// </summary>
    /// <param name="setvalue">書き込む値</param>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    public static void SetLowOrder(int setvalue, byte[] byteArr, int offset)
    {
      int tmpint = byteArr[offset];
      // Also ORs without masking, so setvalue must fit in 4 bits: setvalue 0x12 on byte 0x30 gives
      // 0x32, reaching into the upper nibble.
      tmpint = tmpint | (setvalue);

      byteArr[offset] = (byte)tmpint;
    }


    /// <summary>
    /// 1byte（8bit）を超えた値を、上位8bit、下位8bitと分解して書き込む
    /// </summary>
    /// <param name="setvalue">書き込む値</param>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    public static void SetWord(int setvalue, byte[] byteArr, int offset)
    {
      // Keeps only the low 16 bits (70000 becomes 4464), written low byte first on little-endian
      // Windows, the order GetWord reads.
      short tmpshort = (short)setvalue;
      byte[] wordBytes= BitConverter.GetBytes(tmpshort);

      Buffer.BlockCopy(wordBytes, 0, byteArr, offset, 2);
    }


    /// <summary>
    /// カラーインデックス(2バイト単位で読み込んでいく)より値を取得する
    /// </summary>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    /// <returns>カラーIndex</returns>
    public static uint GetWord(byte[] byteArr, int offset)
    {
      // Rebuilds the word low byte first: bytes 0x34, 0x12 give 0x1234 = 4660; a word written from
      // -1 reads back as 65535.
      return (uint)(byteArr[offset] + (byteArr[offset + 1] << 8));
    }

    /// <summary>
    /// カラーインデックスの上位4ビットを取得する
    /// </summary>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    /// <returns>カラーIndexの上位4ビットで表される値を返す</returns>
    public static int GetInt_HighOrder(byte[] byteArr, int offset)
    {
      return byteArr[offset] >> 4;
    }

    /// <summary>
    /// カラーインデックスの下位4ビットを取得する
    /// </summary>
    /// <param name="byteArr">サブブロックのbyte配列</param>
    /// <param name="offset">カラーIDが記録されているオフセットの値</param>
    /// <returns>カラーIndexの下位4ビットで表される値を返す</returns>
    public static int GetInt_LowOrder(byte[] byteArr, int offset)
    {
      return byteArr[offset] & 0xF;
    }
  }
}
