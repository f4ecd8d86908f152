/*
 * Parses a binary table of text cells laid out in rows. Load reads a header, then each row's
 * column count and per-cell offsets, and decodes each cell through GetTextElement into a
 * dictionary keyed by row and column. The indexer and the count accessors read that state, so Load
 * must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GameLauncher
{
    public class TextElement
    {
        public byte isBold;
        public ushort length;
        public string text;
    }

    class StaffBinParser
    {
        ushort mNumRows;
        byte[] mNumColumns;
        Dictionary<uint, TextElement> mTexts;

        static TextElement GetTextElement(byte[] buffer, int startIndex)
        {
            var t = new TextElement();
            t.isBold = buffer[startIndex];
            startIndex += 1;
            // The stored length counts one byte more than is read, so a stored 6 gives 5 text
            // bytes, which follow this field.
            t.length = (ushort)(BitConverter.ToUInt16(buffer, startIndex) - 1);
            startIndex += 2;
            var textBytes = new byte[t.length];
            Array.Copy(buffer, startIndex, textBytes, 0, t.length);
            // Each text byte is XORed with a fixed key before UTF-8 decoding.
            for (int i = 0; i < t.length; i++)
                textBytes[i] ^= 0x5B;
            t.text = Encoding.UTF8.GetString(textBytes);
            return t;
        }

        public bool Load(byte[] buffer)
        {
            int bufferIndex = 0;
            mTexts = new Dictionary<uint, TextElement>();
            // Cell offsets read below are relative to this offset, not to the buffer start.
            var textLengthsOffset = BitConverter.ToUInt16(buffer, bufferIndex);
            bufferIndex += 2;
            mNumRows = BitConverter.ToUInt16(buffer, bufferIndex);
            bufferIndex += 2;
            mNumColumns = new byte[mNumRows];
            for (ushort i = 0; i < mNumRows; i++)
            {
                mNumColumns[i] = buffer[bufferIndex];
                bufferIndex += 1;
                for (byte j = 0; j < mNumColumns[i]; j++)
                {
                    var textOffset = BitConverter.ToInt32(buffer, bufferIndex);
                    bufferIndex += 4;
                    var textElement = GetTextElement(buffer, textLengthsOffset + textOffset);
                    // The key packs the row above the low 8 bits and the byte-sized column below
                    // them, so row 2, column 3 gives 515.
                    mTexts.Add((uint)(i << 8 | j), textElement);
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same key packing as Load, so a cell absent from the file throws
        /// KeyNotFoundException.
        /// </summary>
        public TextElement this[int row, int column] => mTexts[(uint)((row << 8) | column)];

        public int RowCount => mNumRows;
        public int ColumnCount(int row) => mNumColumns[row];
    }
}
