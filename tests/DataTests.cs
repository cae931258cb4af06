using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Medical.Control.DictionarySelector.Data;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    public class DataTests
    {
        [Fact]
        public void InitDBConnection_LogsInAsSdHospitalWithDecryptedPassword()
        {
            // Connect prepares the test database on first use and then connects as the host
            // program does.
            Database.Connect();
            // The connection string comes from resident.ini through InitDBConnection. The query on
            // setting row 1 proves the login works.
            Assert.Contains("uid=sd_hospital; password=his2026", OracleDataAccess.ConnectionString);
            Assert.Equal("药品", OracleDataAccess.ExecuteDataSet("select PZMC00 from BM_FZSRF0 where PZID00=1").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void InitDBConnection_WithoutIniFile_NamesItsPath()
        {
            Database.Connect();
            // The path is resolved to a full path so it can be matched inside the 【】 brackets of
            // the error message.
            string ini = Path.GetFullPath(Application.StartupPath + "/resident.ini");
            // The file is moved rather than deleted so the finally block can put it back for every
            // later Connect.
            File.Move(ini, ini + ".bak");
            try
            {
                Exception error = Assert.ThrowsAny<Exception>(() => Util.InitDBConnection());
                Assert.Contains("【" + ini + "】", error.Message);
            }
            finally
            {
                File.Move(ini + ".bak", ini);
            }
        }

        /// <summary>
        /// Every stored column gets a distinct value so the round trip shows any field that is lost
        /// or swapped. The second select field is the only one marked Selected.
        /// </summary>
        private static SelectSettingEntity NewSetting(string name)
        {
            var setting = new SelectSettingEntity
            {
                Name = name,
                SortNumber = 9,
                TableName = "DrugInfo",
                WhereClause = "STOCKAMOUNT > 0",
                OrderClause = "DRUGCODE",
                SelectMatch = SelectMatch.DimMatch,
                SelectorSize = new Size(500, 300),
                Remark = "测试",
                IdField = "YFID00",
                NameField = "DRUGNAME",
                BlobField = "SPECIFICATION",
                ColorField = "COLOUR",
                FieldList = new List<FieldEntity> { new FieldEntity("DRUGCODE", "编码", 60, true), new FieldEntity("DRUGNAME", "药品名称", 120, false) },
                SelectFieldList = new List<SelectFieldEntity> { new SelectFieldEntity("DRUGCODE", "编码", 80, false, false) { FieldType = "1" }, new SelectFieldEntity("PINYINCODE", "拼音码", 80, false, true) { FieldType = "2" } },
            };
            return setting;
        }

        private static int IdOf(DicHandler handler, string name)
        {
            // Single throws on duplicate names, so callers add a GUID suffix; rows stay in the
            // database between runs.
            return handler.GetSettingList().Single(s => s.Name == name).Id;
        }

        /// <summary>
        /// Counts the rows for the id in both tables. Zero means RemoveSetting deleted the main row
        /// and its field rows.
        /// </summary>
        private static int RowsOf(int id)
        {
            Database.Connect();
            return Convert.ToInt32(OracleDataAccess.ExecuteDataSet("select count(*) from BM_FZSRF0 where PZID00=" + id).Tables[0].Rows[0][0])
                + Convert.ToInt32(OracleDataAccess.ExecuteDataSet("select count(*) from BM_FZSRF1 where PZID00=" + id).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void DicHandler_AddChangeRemoveSetting_RoundTrips()
        {
            var handler = new DicHandler();
            // Eight hex characters of a GUID keep the name unique across runs against the same
            // database.
            string name = "测试" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Database.Connect();
            handler.AddSetting(NewSetting(name));

            int id = IdOf(handler, name);
            SelectSettingEntity stored = handler.GetSettingById(id);
            Assert.Equal(new object[] { "DrugInfo", "STOCKAMOUNT > 0", "DRUGCODE", SelectMatch.DimMatch, new Size(500, 300), "测试", "YFID00", "SPECIFICATION", "COLOUR" },
                new object[] { stored.TableName, stored.WhereClause, stored.OrderClause, stored.SelectMatch, stored.SelectorSize, stored.Remark, stored.IdField, stored.BlobField, stored.ColorField });
            Assert.Equal("DRUGNAME", stored.NameField);
            Assert.Equal(new[] { "DRUGCODE 编码 60 True", "DRUGNAME 药品名称 120 False" }, stored.FieldList.Select(f => f.FieldName + " " + f.FieldCaption + " " + f.DisplayWidth + " " + f.Visible));
            Assert.Equal(new[] { "DRUGCODE 1 False", "PINYINCODE 2 True" }, stored.SelectFieldList.Select(f => f.FieldName + " " + f.FieldType + " " + f.Selected));

            SelectSettingEntity changed = NewSetting(name);
            changed.Id = id;
            changed.SelectMatch = SelectMatch.FrontMatch;
            // Removing a field and blanking BlobField checks that ChangeSetting replaces the lists
            // and stores the empty value instead of keeping the old ones.
            changed.FieldList.RemoveAt(1);
            changed.BlobField = "";
            Database.Connect();
            handler.ChangeSetting(changed);
            // ChangeSetting must leave the connection closed, even though Connect opened it just
            // before.
            Assert.Equal(ConnectionState.Closed, OracleDataAccess.GetConnection().State);
            stored = handler.GetSettingById(id);
            Assert.Equal("DRUGNAME", stored.NameField);
            Assert.Equal(SelectMatch.FrontMatch, stored.SelectMatch);
            Assert.Equal(new[] { "DRUGCODE" }, stored.FieldList.Select(f => f.FieldName));
            Assert.Equal("", stored.BlobField);

            handler.RemoveSetting(id);
            Assert.Equal(0, RowsOf(id));
        }

        [Fact]
        public void DicHandler_AddSettingFailingMidway_LeavesNothingBehind()
        {
            var handler = new DicHandler();
            string name = "失败" + Guid.NewGuid().ToString("N").Substring(0, 8);
            SelectSettingEntity setting = NewSetting(name);
            // An over-long field type makes a later insert fail. The assertion below then requires
            // the rows written before it to be gone as well.
            setting.SelectFieldList[1].FieldType = "超长的字段类型";
            Database.Connect();
            Assert.ThrowsAny<Exception>(() => handler.AddSetting(setting));
            Assert.DoesNotContain(handler.GetSettingList(), s => s.Name == name);
        }

        [Fact]
        public void ExecuteUpdatableDataSet_AdapterKeepsItsQueryAfterOtherQueries()
        {
            Database.Connect();
            DataSet dataSet = new DataSet();
            // The caller creates the adapter and passes it by ref. ExecuteUpdatableDataSet must
            // leave its own select command on it.
            System.Data.Common.DataAdapter adapter = new System.Data.OracleClient.OracleDataAdapter();
            OracleDataAccess.ExecuteUpdatableDataSet("select * from BM_ZSK000", "BM_ZSK000", ref dataSet, ref adapter);
            // A different query run in between must not change the adapter's command text.
            OracleDataAccess.ExecuteDataSet("select * from BM_FZSRF0");
            Assert.Equal("select * from BM_ZSK000", ((System.Data.OracleClient.OracleDataAdapter)adapter).SelectCommand.CommandText);
        }

        [Fact]
        public void DicHandler_GetKnowledgeList_FiltersByNameAndType()
        {
            var handler = new DicHandler();
            Database.Connect();
            // A null type applies no type filter. Names are sorted here because the query's order
            // is not part of the check.
            Assert.Equal(new[] { "高血压护理常规", "高血压用药指导" }, handler.GetKnowledgeList("高血压", null).Select(k => k.Name).OrderBy(n => n));
            Assert.Equal(new[] { "高血压护理常规" }, handler.GetKnowledgeList("高血压", "护理").Select(k => k.Name));
        }
    }
}
