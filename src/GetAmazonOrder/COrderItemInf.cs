/*
 * Holds per-sheet layout state for order items: whether the header exists, the largest column
 * used, and the promotion ID repeat count, which starts at -1.
 */
namespace GetAmazonOrder
{
    class COrderItemInf
    {
        #region 定数
        public const int HEAD_ROW_POS = 1;          // 見出し行位置 (3行、ITEM_START_ROW の直前まで)
        #endregion

        #region プロパティ
        public bool IsCreateHead { get; set; }

        /// <summary>
        /// EXCELファイルの最大列位置
        /// </summary>
        public int MaxColPos { get; set; }
        #endregion

        #region # int Nums_PromotionIds プロパティ
        /// <summary>
        /// 繰り返し配列の数
        /// </summary>
        public int Nums_PromotionIds { get; set; } = -1;
        #endregion
    }
}
