/*
 * Wraps a MemoryStream with either a BinaryWriter or a BinaryReader, so one instance either builds
 * a message field by field and hands it out through ToBytes, or walks an existing byte array field
 * by field. The constructors pick the mode. On a writing buffer only the write methods, ToBytes
 * and Flush work; on a reading buffer only the read methods work, because the other helper stays
 * null. Fields must be read back in the order they were written and with the matching methods,
 * since nothing in the stream marks where a field starts or what type it is.
 */
using System.IO;
using System;
namespace Framework
{
    public class ByteBuffer
    {
        /// <summary>
        /// Shared by the writer or the reader; its Position is the read cursor that ReadEndBytes
        /// measures from.
        /// </summary>
        private MemoryStream stream;
        private BinaryWriter writer;
        BinaryReader reader;

        /// <summary>
        /// 用于写
        /// </summary>
        public ByteBuffer()
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// 用于读
        /// </summary>
        public ByteBuffer(byte[] data)
        {
            // A null array yields an empty buffer in write mode rather than a reader over nothing.
            if (data != null)
            {
                stream = new MemoryStream(data);
                reader = new BinaryReader(stream);
            }
            else
            {
                stream = new MemoryStream();
                writer = new BinaryWriter(stream);
            }
        }

        /// <summary>
        /// After Close every field is null, so any further call on this instance throws
        /// NullReferenceException.
        /// </summary>
        public void Close()
        {

            if (writer != null)
                writer.Close();

            if (reader != null)
                reader.Close();

            stream.Close();

            writer = null;

            reader = null;

            stream = null;

        }


        #region 写数据

        /// <summary>
        /// 写入一个字节
        /// </summary>
        public void WriteByte(byte v)
        {
            writer.Write(v);
        }

        /// <summary>
        /// 写入一个整形
        /// </summary>
        public void WriteInt(int v)
        {
            writer.Write(v);
        }

        /// <summary>
        /// 写入一个整形
        /// </summary>
        public void WriteUInt(uint v)
        {
            writer.Write(v);
        }

        /// <summary>
        /// 写入一个短整形
        /// </summary>
        public void WriteShort(short v)
        {
            writer.Write(v);
        }

        public void WriteUShot(ushort v)
        {
            writer.Write(v);
        }


        /// <summary>
        /// 写入一个长整形
        /// </summary>
        public void WriteLong(long v)
        {
            writer.Write(v);
        }



        /// <summary>
        /// 写入一个布尔值
        /// </summary>
        public void WriteBoolean(bool v)
        {
            writer.Write(v);
        }

        /// <summary>
        /// 写入一个浮点数
        /// </summary>
        public void WriteFloat(float v)
        {
            // On a little-endian host, reversing the bytes and then letting BinaryWriter write
            // little-endian puts the float on the wire in big-endian order, while the integer
            // writers stay little-endian; ReadFloat undoes the reversal.
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);
            writer.Write(BitConverter.ToSingle(temp, 0));
        }

        /// <summary>
        /// 写入一个双浮点数
        /// </summary>
        public void WriteDouble(double v)
        {
            // Same byte reversal as WriteFloat, over eight bytes instead of four.
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);
            writer.Write(BitConverter.ToDouble(temp, 0));
        }

        public void WriteString(string v)
        {
            // The length prefix is one byte, so a string of more than 255 UTF-8 bytes throws
            // before anything is written.
            byte[] chs = System.Text.Encoding.UTF8.GetBytes(v);
            // Example: "abc" goes out as 0x03 followed by its three bytes, and a character that
            // takes two UTF-8 bytes adds 2 to the prefix, not 1.
            writer.Write(checked((byte)chs.Length));
            writer.Write(chs);
        }


        public void WriteBytes(byte[] v)
        {
            // The prefix is a four-byte little-endian int, unlike WriteString's one-byte prefix;
            // an empty array writes only the 0 prefix.
            writer.Write(v.Length);
            if (v.Length > 0)
            {
                writer.Write(v);
            }
        }

        /// <summary>
        /// No length is written, so the reader must already know it and use ReadBytes(int) or
        /// ReadEndBytes.
        /// </summary>
        public void WriteBytesWithoutLength(byte[] v)
        {
            writer.Write(v);
        }

        #endregion

        #region 读数据
        /// <summary>
        /// 读一个字节
        /// </summary>
        public byte ReadByte()
        {

            return reader.ReadByte();

        }

        /// <summary>
        /// 读一个整形
        /// </summary>
        public int ReadInt()
        {

            return reader.ReadInt32();
        }

        /// <summary>
        /// 读一个整形
        /// </summary>
        public uint ReadUInt()
        {
            return reader.ReadUInt32();


        }

        /// <summary>
        /// 读取一个短整形
        /// </summary>
        public short ReadShort()
        {

            return reader.ReadInt16();

        }

        public ushort ReadUShort()
        {
            return reader.ReadUInt16();
        }

        /// <summary>
        /// 读取一个长整形
        /// </summary>
        public long ReadLong()
        {
            return reader.ReadInt64();


        }



        /// <summary>
        /// 读取一个浮点数
        /// </summary>
        public float ReadFloat()
        {

            // Reverses the bytes WriteFloat reversed, which restores the value on a little-endian
            // host.
            byte[] temp = BitConverter.GetBytes(reader.ReadSingle());
            Array.Reverse(temp);
            return BitConverter.ToSingle(temp, 0);

        }

        /// <summary>
        /// 读取一个双浮点数
        /// </summary>
        public double ReadDouble()
        {


            byte[] temp = BitConverter.GetBytes(reader.ReadDouble());
            Array.Reverse(temp);
            return BitConverter.ToDouble(temp, 0);

        }

        /// <summary>
        /// 读取一个布尔值
        /// </summary>
        public bool ReadBoolean()
        {

            return reader.ReadBoolean();

        }

        /// <summary>
        /// 读取一个字符串
        /// </summary>
        public string ReadString()
        {

            // Reads the one-byte prefix written by WriteString, so len is 0 to 255; ReadCommand
            // does the same using a byte variable.
            ushort len = ReadByte();
            // BinaryReader.ReadBytes returns a shorter array instead of throwing if the stream
            // ends before len bytes.
            byte[] buffer = reader.ReadBytes(len);
            return System.Text.Encoding.UTF8.GetString(buffer);


        }

        public string ReadCommand()
        {
            byte len = ReadByte();
            byte[] buffer = reader.ReadBytes(len);
            return System.Text.Encoding.UTF8.GetString(buffer);
        }


        public byte[] ReadBytes()
        {
            // Pairs with WriteBytes' four-byte prefix; a negative length makes
            // BinaryReader.ReadBytes throw ArgumentOutOfRangeException.
            int len = ReadInt();
            return reader.ReadBytes(len);

        }

        /// <summary>
        /// 返回字节数组
        /// </summary>
        public byte[] ToBytes()
        {
            // Flushing first ensures everything written so far is in the stream, and ToArray
            // returns the whole stream whatever its position.
            writer.Flush();
            return stream.ToArray();
        }

        /// <summary>
        /// 刷新缓冲区
        /// </summary>
        public void Flush()
        {
            writer.Flush();
        }

        public string ReadString(int len)
        {
            byte[] buffer = reader.ReadBytes(len);
            return System.Text.Encoding.UTF8.GetString(buffer);
        }
        public byte[] ReadBytes(int len)
        {
            return reader.ReadBytes(len);
        }

        public byte[] ReadEndBytes()
        {
            // Counts the bytes not yet read: a 20-byte buffer with 12 consumed gives 8.
            long len = stream.Length - stream.Position;
            return ReadBytes((int)len);
        }

        #endregion
    }
}
