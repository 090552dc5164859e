/*
 * Holds a rectangular terrain grid with its world-space bounds and cell size, and converts it to
 * and from a flat binary stream. Encode and Decode use the same order: four floats for the min and
 * max corners, three ints for width, height and gridSize, and then one int per cell, row by row.
 * GetGrid reads a cell from the flat array by column and row.
 */
namespace GalmeVia
{
    using UnityEngine;
    using Framework;

    /// <summary>
    /// 地形数据定义
    /// </summary>
    public class SceneTerrainData
    {
        /// <summary>
        /// 最小原点（世界坐标系统，米单位）
        /// </summary>
        public float minX { get; private set; }
        /// <summary>
        /// 最小原点（世界坐标系统，米单位）
        /// </summary>
        public float minY { get; private set; }
        /// <summary>
        /// 最大原点（世界坐标系统，米单位）
        /// </summary>
        public float maxX { get; private set; }
        /// <summary>
        /// 最大原点（世界坐标系统，米单位）
        /// </summary>
        public float maxY { get; private set; }
        /// <summary>
        /// 每一行的网格数量
        /// </summary>
        public int width { get; private set; }
        /// <summary>
        /// 一共多少行
        /// </summary>
        public int height { get; private set; }
        /// <summary>
        /// 网格大小
        /// </summary>
        public int gridSize { get; private set; }

        /// <summary>
        /// Cell values in row-major order, width * height entries; null until the full constructor
        /// or Decode sets it, and Encode and GetGrid need it set.
        /// </summary>
        private int[] grids;

        public SceneTerrainData()
        {
        }

        /// <summary>
        /// Only the x and y of the bounds are kept and the z extent is dropped; the grids array is
        /// stored by reference, not copied.
        /// </summary>
        public SceneTerrainData(Bounds bounds, int width, int height, int gridSize, int[] grids)
        {
            this.minX = bounds.min.x;
            this.minY = bounds.min.y;
            this.maxX = bounds.max.x;
            this.maxY = bounds.max.y;
            this.width = width;
            this.height = height;
            this.gridSize = gridSize;
            this.grids = grids;
        }

        /// <summary>
        /// 解码
        /// </summary>
        public void Decode(byte[] stream)
        {
            var reader = new ByteBuffer(stream);
            this.minX = reader.ReadFloat();
            this.minY = reader.ReadFloat();
            this.maxX = reader.ReadFloat();
            this.maxY = reader.ReadFloat();
            this.width = reader.ReadInt();
            this.height = reader.ReadInt();
            this.gridSize = reader.ReadInt();

            // The cell count comes from the header, and no separate count is stored in the stream;
            // for example, width 20 and height 15 make Decode read 300 ints.
            int count = this.width * this.height;
            this.grids = new int[count];
            for (int i = 0; i < count; i++)
            {
                this.grids[i] = reader.ReadInt();
            }
        }

        /// <summary>
        /// 编码
        /// </summary>
        public byte[] Encode()
        {
            var writer = new ByteBuffer();
            writer.WriteFloat(this.minX);
            writer.WriteFloat(this.minY);
            writer.WriteFloat(this.maxX);
            writer.WriteFloat(this.maxY);
            writer.WriteInt(this.width);
            writer.WriteInt(this.height);
            writer.WriteInt(this.gridSize);

            // Writes grids.Length cells, so the data only round-trips through Decode when that
            // length equals width * height.
            for (int i = 0; i < this.grids.Length; i++)
            {
                writer.WriteInt(this.grids[i]);
            }

            return writer.ToBytes();
        }



        /// <summary>
        /// 获取网格。返回值是：-1，未被占用的网格；0，永久占用的网格（障碍物）；1，被单位占用的网格（会移动的东西）
        /// </summary>
        /// <param name="x">坐标x</param>
        /// <param name="y">坐标y</param>
        public int GetGrid(int x, int y)
        {
            // Row-major index: with width 10, cell (3, 2) is at 3 + 2 * 10 = 23. Coordinates are
            // not range-checked, so an x at or past width wraps into the next row, and an index
            // outside the array throws IndexOutOfRangeException.
            int index = x + y * width;
            return this.grids[index];
        }
    }
}
