/*
 * Tests the model classes. They check that a Levelword keeps its values through a DataTable under
 * both column naming modes and that an empty row reads back as defaults. They also check edit
 * tracking, cloning, value equality and key lookup. NewWord builds the same fixed record on each
 * call, so the tests compare separate instances by value.
 */
using System;
using System.Collections;
using System.Data;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.Bus;
using Xunit;

namespace RaltaVio.Tests.Model
{
    public class ModelTests
    {
        static Levelword NewWord()
        {
            Levelword w = new Levelword();
            w.Levelwordid = 7;
            w.Title = "t";
            w.Content = "c";
            w.State = 1;
            w.Createdt = new DateTime(2024, 1, 31, 10, 20, 30);
            return w;
        }

        [Fact]
        public void M1_RecordsToAndFromDataTables()
        {
            // The round trip runs once with database column names and once with property names, so
            // both mappings must agree.
            foreach (BaseModel.ColumnNameEnum cne in new[] { BaseModel.ColumnNameEnum.DBName, BaseModel.ColumnNameEnum.PropertyName })
            {
                DataTable dt = Levelword.CreateDataTable(cne);
                Levelword.FillDataTable(dt, new ArrayList { NewWord() }, cne);
                IList back = Levelword.Dt2Objs(dt, cne);
                Assert.Single(back);
                // A fresh NewWord is compared, so this passes only if Levelword equality compares
                // field values and not references.
                Assert.Equal(NewWord(), back[0]);
                Assert.Equal(NewWord(), Levelword.Dr2Obj(dt.Rows[0], cne));
            }
            Assert.Equal("LevelWordID", Levelword.CreateDataTable(BaseModel.ColumnNameEnum.DBName).Columns[0].ColumnName);
        }

        [Fact]
        public void M1_NullColumnsGiveDefaults()
        {
            DataTable dt = Levelword.CreateDataTable(BaseModel.ColumnNameEnum.DBName);
            // A new row with no values set leaves every column DBNull.
            dt.Rows.Add(dt.NewRow());
            Levelword w = Levelword.Dr2Obj(dt.Rows[0]);
            Assert.Equal(0, w.Levelwordid);
            Assert.Null(w.Title);
            // The expected result is a fixed default date, not DateTime.MinValue.
            Assert.Equal(new DateTime(1900, 1, 1), w.Createdt);
        }

        [Fact]
        public void M2_EditTracking()
        {
            Levelword w = new Levelword();
            Assert.True(w.IsNew);
            Assert.False(w.IsUpdated);
            // On a new object, setting an empty string is not counted as an update, while a
            // non-empty value is.
            w.Title = string.Empty;
            Assert.False(w.IsUpdated);
            w.Title = "a";
            Assert.True(w.IsUpdated);

            // BeginEdit snapshots the current state; GetOldValue returns that snapshot until
            // CancelEdit restores it and clears it.
            w.BeginEdit();
            w.Title = "b";
            Assert.Equal("a", w.GetOldValue().Title);
            w.CancelEdit();
            Assert.Equal("a", w.Title);
            Assert.Null(w.GetOldValue());

            Levelword copy = (Levelword)w.Clone();
            Assert.Equal(w, copy);
            copy.Content = "other";
            Assert.NotEqual(w, copy);
            Assert.Equal(w.Levelwordid, w.GetKey().Levelwordid);

            DataTable dt = ResUser.CreateDataTable(BaseModel.ColumnNameEnum.DBName);
            dt.Rows.Add(dt.NewRow());
            ResUser loaded = ResUser.Dr2Obj(dt.Rows[0]);
            Assert.Equal(loaded, loaded.Clone());
            ResUser member = new ResUser();
            // The milliseconds check that a clone stays equal even when the date has a sub-second
            // part.
            member.CreateDate = new DateTime(2024, 1, 31, 10, 20, 30, 500);
            Assert.Equal(member, member.Clone());
            BusIssueInfo notice = new BusIssueInfo();
            notice.Createdate = new DateTime(2024, 1, 31, 10, 20, 30, 500);
            Assert.Equal(notice, notice.Clone());
            // Two Key objects built from the same value must hash and compare equal for the
            // Hashtable lookup to succeed.
            Assert.True(new Hashtable { { new ResUser.Key(5), member } }.ContainsKey(new ResUser.Key(5)));
        }
    }
}
