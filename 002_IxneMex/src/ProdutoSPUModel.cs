/*
 * Plain data holder with a numeric id, a product code, a related code, an update-time string and
 * an int named deleted.
 */
using System;

namespace IxneMex
{
    public class ProdutoSPUModel
    {
        public long SPUID { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        public String cod { get; set; }

        /// <summary>
        /// 相关的产品编码
        /// </summary>
        public String codRelativo { get; set; }

        public String updated_at { get; set; }

        public int deleted { get; set; }
    }
}
