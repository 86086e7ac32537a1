/*
 * Holds per-sheet layout state: whether the header is built, the largest column used, and three
 * repeat counts that start at -1.
 */
namespace GetAmazonOrder
{
    class COrderInf
    {
        #region プロパティ
        public bool IsCreateHead { get; set; }

        /// <summary>
        /// EXCELファイルの最大列位置
        /// </summary>
        public int MaxColPos { get;set; }

        public int Nums_PaymentExecutionDetail { get; set; } = -1;
        public int Nums_PaymentMethodDetails { get; set; } = -1;

        public int Nums_TaxClassifications { get; set; } = -1;
        #endregion
    }
}
