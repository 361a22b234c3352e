/*
 * Supports binding entity properties to screen controls. Attributes mark which control a property
 * binds to, what kind of binding it uses, and whether it is bound at all. DataBinding builds
 * two-column list tables whose display text and value are the same string. Entity keeps its data
 * in a DataSet for derived classes to work on. AddListData and RemoveListData expect the table
 * layout that getListBindingData produces, with DisplayMember first and ValueMember second.
 */
using System;
using System.Data;

namespace Privano.Neo.Base.BusinessLogics.Entities
{
    /// <summary>
    /// バインドの種類
    /// </summary>
    public enum BindingTypes
    {
        Value,
        DateTime,
        GroupBox,
        RadioButton,
        CheckBox,
        Enability,
        ListSource,
        ListDisplayMember,
        ListValueMember,
    }

    /// <summary>
    /// プロパティをバインドする画面のコントロール名と種類
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class BindingTargetAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple lets one property carry several of these attributes, so a property can
        /// bind to more than one control or in more than one way.
        /// </summary>
        public string Control { get; private set; }

        public BindingTypes BindingType { get; private set; }

        public BindingTargetAttribute(string control, BindingTypes bindingType)
        {
            Control = control;
            BindingType = bindingType;
        }
    }

    /// <summary>
    /// プロパティをバインドするかどうか
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IsBindingAttribute : Attribute
    {
        public bool IsBinding { get; private set; }

        public IsBindingAttribute(bool isBinding)
        {
            IsBinding = isBinding;
        }
    }

    /// <summary>
    /// 一覧コントロールにバインドするデータ
    /// </summary>
    public static class DataBinding
    {
        /// <summary>
        /// 一覧データの列
        /// </summary>
        public enum ListColumns
        {
            DisplayMember,
            ValueMember,
        }

        /// <summary>
        /// 値の配列から、表示値と値が同じ一覧データを作成する
        /// </summary>
        public static DataTable getListBindingData(string[] values)
        {
            DataTable table = new DataTable();
            // Column order matters because rows are added by position: the first value goes to the
            // display column and the second to the value column.
            table.Columns.Add(ListColumns.DisplayMember.ToString(), typeof(string));
            table.Columns.Add(ListColumns.ValueMember.ToString(), typeof(string));
            // A null array throws here. An empty array gives a table with both columns and no
            // rows.
            foreach (string value in values)
            {
                table.Rows.Add(value, value);
            }
            return table;
        }
    }

    /// <summary>
    /// 画面にバインドするデータの基底クラス。データは DataSet に持つ
    /// </summary>
    public class Entity
    {
        protected DataSet baseData;

        public Entity()
        {
            baseData = new DataSet();
        }

        public Entity(DataSet source)
        {
            // The given DataSet is kept by reference, so changes made through this entity show in
            // the caller's DataSet, and a null source leaves baseData null.
            baseData = source;
        }

        /// <summary>
        /// 値が異なるかどうか
        /// </summary>
        protected bool isDifference(object oldValue, object newValue)
        {
            // object.Equals treats two nulls as equal and does not throw on a null old value.
            // DBNull compared with null counts as different.
            return !object.Equals(oldValue, newValue);
        }

        /// <summary>
        /// 保存前の値の整形。派生クラスで行う
        /// </summary>
        public virtual void Prepare()
        {
        }

        public virtual object GetSource()
        {
            return baseData;
        }

        /// <summary>
        /// 一覧データに値を追加する
        /// </summary>
        public void AddListData(DataTable list, string value)
        {
            // The value goes into both columns by position, matching the layout that
            // getListBindingData builds.
            list.Rows.Add(value, value);
        }

        /// <summary>
        /// 一覧データから値を削除する
        /// </summary>
        public void RemoveListData(DataTable list, string value)
        {
            // The filter goes through Utility.QualifyWhereCondition before Select. Select gathers
            // the matches into an array first, so removing rows inside the loop does not disturb
            // the iteration, and every duplicate match is removed.
            foreach (DataRow row in list.Select(Utility.QualifyWhereCondition(DataBinding.ListColumns.ValueMember + " = '{0}'", value)))
            {
                list.Rows.Remove(row);
            }
        }
    }
}
