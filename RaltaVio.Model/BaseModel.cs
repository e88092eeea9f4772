/*
 * Gives every entity change flags and an edit snapshot. A derived constructor calls MarkNew,
 * property setters call MarkUpdated, and BeginEdit stores a shallow Clone in OldValue, which
 * CancelEdit sets back to null.
 */
using System;

namespace RaltaVio.Model
{
    /// <summary>
    /// 所有实体类的基类：记录编辑状态，BeginEdit 保存快照供 CancelEdit 恢复
    /// </summary>
    [Serializable]
    public abstract class BaseModel
    {
        /// <summary>
        /// Chooses which column names a row reader expects, such as Order_Apply_Item_ID under
        /// DBName or OrderApplyItemId under PropertyName.
        /// </summary>
        public enum ColumnNameEnum
        {
            DBName,
            PropertyName
        }

        private bool m_IsNew;
        private bool m_IsUpdated;

        public bool IsNew
        {
            get { return m_IsNew; }
        }

        public bool IsUpdated
        {
            get { return m_IsUpdated; }
        }

        protected void MarkNew()
        {
            m_IsNew = true;
            m_IsUpdated = false;
        }

        protected void MarkUpdated()
        {
            m_IsUpdated = true;
        }

        private object m_OldValue;
        /// <summary>
        /// BeginEdit 时的快照
        /// </summary>
        protected object OldValue
        {
            get { return m_OldValue; }
            set { m_OldValue = value; }
        }

        public void BeginEdit()
        {
            OldValue = Clone();
        }

        public virtual void CancelEdit()
        {
            OldValue = null;
        }

        public object Clone()
        {
            BaseModel o = (BaseModel)MemberwiseClone();
            // MemberwiseClone copies the previous snapshot reference, so without this each
            // BeginEdit would nest the older snapshot inside the new one.
            o.m_OldValue = null;
            return o;
        }
    }
}
