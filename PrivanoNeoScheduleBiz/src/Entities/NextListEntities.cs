/*
 * Entity wrapper that exposes its underlying DataSet, and the name of its first table, for grid
 * data binding.
 */
using System.Data;
using Privano.Neo.Base.BusinessLogics.Entities;

namespace Privano.Neo.Schedule.Biz.Entities
{
    /// <summary>
    /// 次回起動予定リストの表示データ
    /// </summary>
    public class NextListEntities : Entity
    {
        public NextListEntities()
        {
        }

        public NextListEntities(DataSet source)
            : base(source)
        {
        }

        /// <summary>
        /// 一覧にバインドするデータ
        /// </summary>
        public DataSet NextListData
        {
            get { return baseData; }
        }

        /// <summary>
        /// 一覧にバインドする表の名前
        /// </summary>
        public string NextListDataMember
        {
            // A DataSet with no tables yields an empty member name instead of throwing.
            get { return baseData.Tables.Count > 0 ? baseData.Tables[0].TableName : string.Empty; }
        }
    }
}
