/*
 * Loads and saves dictionary-selector settings kept in two Oracle tables, and searches a third
 * table of knowledge entries. Each setting is one header row in BM_FZSRF0 plus detail rows in
 * BM_FZSRF1 that share its PZID00. Readers turn DataSet rows into entity objects. Writers run
 * begin-transaction, then header insert, then detail inserts, then commit, with rollback on
 * failure and the connection closed in finally. All of these steps are static calls on
 * OracleDataAccess. The ZDLX00 codes "4", "5", "6" and "7" mark the single name, blob, color and
 * id fields, and "0" marks ordinary display fields. The writers store these codes and
 * GetSettingById decodes them, so both sides must keep the same codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Data.OracleClient;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// Holds no fields, so every method is independent. Connection and transaction state is reached
    /// only through the static OracleDataAccess calls.
    /// </summary>
    public class DicHandler
    {
        public DicHandler() { }

        /// <summary>
        /// 取得方法设置列表
        /// </summary>
        /// <returns></returns>
        public List<SelectSettingEntity> GetSettingList()
        {
            string strSql = "";
            DataSet ds = null;
            // Stays null only if the query throws, and then the catch rethrows, so a caller never
            // receives null from a normal return.
            List<SelectSettingEntity> lstSetting = null;

            try
            {
                // Reads only the id, name and remark of every setting, ordered by the stored
                // display sequence. Field lists, table name and clauses are not loaded here;
                // GetSettingById fills those for one setting.
                strSql = "select PZID00,PZMC00,PZBZ00 from BM_FZSRF0 order by XSXH00";
                ds = OracleDataAccess.ExecuteDataSet(strSql);

                //个人设置列表
                lstSetting = new List<SelectSettingEntity>();
                // An empty header table yields an empty list rather than null.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    SelectSettingEntity setting = new SelectSettingEntity();
                    // Convert.ToInt32 throws on a DBNull id, while Convert.ToString turns DBNull
                    // into an empty string, so the Trim calls below cannot fail on null columns.
                    setting.Id = Convert.ToInt32(row["PZID00"]);
                    setting.Name = Convert.ToString(row["PZMC00"]).Trim();
                    setting.Remark = Convert.ToString(row["PZBZ00"]).Trim();
                    lstSetting.Add(setting);
                }
            }
            catch (Exception ex)
            {
                // Every failure from the query or the row conversion reaches the caller; nothing
                // is logged or swallowed here.
                throw ex;
            }

            return lstSetting;
        }

        /// <summary>
        /// 根据方法标识取得方法设置
        /// </summary>
        /// <param name="settingId">方法标识</param>
        /// <returns></returns>
        public SelectSettingEntity GetSettingById(int settingId)
        {
            string strSql = "";
            DataSet ds = null;
            // The entity and both lists are created before any query runs. A caller therefore
            // always gets non-null FieldList and SelectFieldList, even when the id matches no
            // header row.
            SelectSettingEntity setting = new SelectSettingEntity();
            setting.FieldList = new List<FieldEntity>();
            setting.SelectFieldList = new List<SelectFieldEntity>();

            try
            {
                // Reads the single header row for this id; if several rows shared the id, only the
                // first would be used below.
                strSql = "select XSXH00,PZMC00,BMC000,PPBZ00,XZQKD0,XZQGD0,PZBZ00,TJYU00,PXYU00 from BM_FZSRF0 where PZID00=" + settingId;
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                // With no header row, the header properties keep their defaults (Id stays 0), but
                // the detail query below still runs against the same id.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    setting.Id = settingId;
                    setting.SortNumber = Convert.ToInt32(row["XSXH00"]);
                    setting.Name = Convert.ToString(row["PZMC00"]).Trim();
                    setting.TableName = Convert.ToString(row["BMC000"]).Trim();
                    setting.WhereClause = Convert.ToString(row["TJYU00"]).Trim();
                    setting.OrderClause = Convert.ToString(row["PXYU00"]).Trim();
                    // The match flag is decoded below. Any value other than "1", "2" or "3"
                    // assigns nothing and leaves SelectMatch at its default.
                    string strSelectMatch = Convert.ToString(row["PPBZ00"]).Trim();
                    // Width and height must be non-null numeric columns; Convert.ToInt32 throws on
                    // DBNull and that aborts the whole load.
                    int width = Convert.ToInt32(row["XZQKD0"]);
                    int height = Convert.ToInt32(row["XZQGD0"]);
                    setting.Remark = Convert.ToString(row["PZBZ00"]).Trim();

                    //根据匹配方式转换
                    if (strSelectMatch == "1")
                    {
                        setting.SelectMatch = SelectMatch.FrontMatch;
                    }
                    else if (strSelectMatch == "2")
                    {
                        setting.SelectMatch = SelectMatch.FrontBehindMatch;
                    }
                    else if (strSelectMatch == "3")
                    {
                        setting.SelectMatch = SelectMatch.DimMatch;
                    }

                    //选择器大小
                    setting.SelectorSize = new Size(width, height);
                }

                //取得方法配置列表
                strSql = "select ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00 from BM_FZSRF1 where PZID00=" + settingId + " order by XSXH00";
                // Detail rows come back ordered by XSXH00, so FieldList and SelectFieldList keep
                // the stored order. The sort number itself is not copied into the field entities.
                ds = OracleDataAccess.ExecuteDataSet(strSql);

                //解析方法配置列表
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // This type code decides where the row goes: codes "4" to "7" set one named
                    // property, "0" becomes a display field, and everything else becomes a select
                    // field.
                    string strFieldType = Convert.ToString(row["ZDLX00"]).Trim();

                    // The special codes overwrite a single property, so if two rows carry the same
                    // code the later one in XSXH00 order wins. Caption, width and visibility of
                    // these rows are ignored.
                    if (strFieldType == "4")
                    {
                        setting.NameField = Convert.ToString(row["ZDMC00"]).Trim();
                    }
                    else if (strFieldType == "5")
                    {
                        setting.BlobField = Convert.ToString(row["ZDMC00"]).Trim();
                    }
                    else if (strFieldType == "6")
                    {
                        setting.ColorField = Convert.ToString(row["ZDMC00"]).Trim();
                    }
                    else if (strFieldType == "7")
                    {
                        setting.IdField = Convert.ToString(row["ZDMC00"]).Trim();
                    }
                    else if (strFieldType == "0")
                    {
                        // Code "0" rows become ordinary display fields. The code itself is kept in
                        // FieldType, which is always "0" for this list.
                        FieldEntity field = new FieldEntity();
                        field.FieldName = Convert.ToString(row["ZDMC00"]).Trim();
                        field.FieldCaption = Convert.ToString(row["ZDBT00"]).Trim();
                        field.DisplayWidth = Convert.ToInt32(row["ZDKD00"]);
                        field.FieldType = Convert.ToString(row["ZDLX00"]).Trim();
                        // Only the exact text "1" counts as visible; "0", empty or any other value
                        // hides the field.
                        string strVisible = Convert.ToString(row["SFKJ00"]).Trim();

                        //是否可见转换
                        if (strVisible == "1")
                        {
                            field.Visible = true;
                        }
                        else
                        {
                            field.Visible = false;
                        }

                        setting.FieldList.Add(field);
                    }
                    else
                    {
                        // Any code not handled above, including an empty one, lands here. Its
                        // original code is kept in FieldType so the save methods can write it back
                        // unchanged.
                        SelectFieldEntity selectField = new SelectFieldEntity();
                        selectField.FieldName = Convert.ToString(row["ZDMC00"]).Trim();
                        selectField.FieldCaption = Convert.ToString(row["ZDBT00"]).Trim();
                        selectField.DisplayWidth = Convert.ToInt32(row["ZDKD00"]);
                        string strVisible = Convert.ToString(row["SFKJ00"]).Trim();

                        //是否可见转换
                        if (strVisible == "1")
                        {
                            selectField.Visible = true;
                        }
                        else
                        {
                            selectField.Visible = false;
                        }

                        selectField.FieldType = Convert.ToString(row["ZDLX00"]).Trim();
                        // Like visibility, only the exact text "1" marks the field as selected.
                        string strSelected = Convert.ToString(row["SFXZ00"]).Trim();

                        //是否选中转换
                        if (strSelected == "1")
                        {
                            selectField.Selected = true;
                        }
                        else
                        {
                            selectField.Selected = false;
                        }

                        setting.SelectFieldList.Add(selectField);
                    }
                }

                // Blob and color fields default to empty text when no row carried codes "5" or
                // "6". The save methods compare against "" to decide whether to insert those rows.
                // NameField and IdField get no such default and stay null when absent.
                if (setting.BlobField == null)
                {
                    setting.BlobField = "";
                }
                if (setting.ColorField == null)
                {
                    setting.ColorField = "";
                }
            }
            catch (Exception ex)
            {
                // Errors from either query surface to the caller. A partly filled entity is never
                // returned.
                throw ex;
            }

            return setting;
        }

        /// <summary>
        /// 添加方法
        /// </summary>
        /// <param name="setting">方法实体</param>
        public void AddSetting(SelectSettingEntity setting)
        {
            StringBuilder strSql = new StringBuilder();

            int configId = 0;

            try
            {
                // Turns the enum into the stored flag, the reverse of the decoding in
                // GetSettingById. An enum value outside the three cases stores an empty flag.
                string strSelectMatch = "";
                if (setting.SelectMatch == SelectMatch.FrontMatch)
                {
                    strSelectMatch = "1";
                }
                else if (setting.SelectMatch == SelectMatch.FrontBehindMatch)
                {
                    strSelectMatch = "2";
                }
                else if (setting.SelectMatch == SelectMatch.DimMatch)
                {
                    strSelectMatch = "3";
                }

                // Every insert below belongs to this transaction, so header and detail rows become
                // visible together at Commit or not at all.
                OracleDataAccess.BeginTransaction();

                //取得序列号
                configId = OracleDataAccess.NextSequenceNumber("SQ_BM_FZSRF0_PZID00");

                // The header uses the new sequence id. If the transaction later rolls back, Oracle
                // does not return that sequence number, so ids can have gaps.
                strSql.Append("insert into BM_FZSRF0(PZID00,XSXH00,PZMC00,BMC000,TJYU00,PXYU00,PPBZ00,XZQKD0,XZQGD0,PZBZ00)");
                strSql.Append(" values(:ConfigId,:SortNumber,:ConfigName,:TableName,:WhereClause,:OrderClause,:MatchFlag,:FormWidth,:FormHeight,:Remark)");
                OracleParameter[] paraFz0 = new OracleParameter[10];
                paraFz0[0] = new OracleParameter(":ConfigId", configId);
                paraFz0[1] = new OracleParameter(":SortNumber", setting.SortNumber);
                paraFz0[2] = new OracleParameter(":ConfigName", setting.Name);
                paraFz0[3] = new OracleParameter(":TableName", setting.TableName);
                paraFz0[4] = new OracleParameter(":WhereClause", setting.WhereClause);
                paraFz0[5] = new OracleParameter(":OrderClause", setting.OrderClause);
                paraFz0[6] = new OracleParameter(":MatchFlag", strSelectMatch);
                paraFz0[7] = new OracleParameter(":FormWidth", setting.SelectorSize.Width);
                paraFz0[8] = new OracleParameter(":FormHeight", setting.SelectorSize.Height);
                paraFz0[9] = new OracleParameter(":Remark", setting.Remark);
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString(), paraFz0);

                //添加名称字段
                if (setting.NameField != "")
                {
                    // The name field is stored as a detail row with fixed sort 99, width 10,
                    // hidden, and code "4". GetSettingById reads back only its column name, so the
                    // fixed caption, width and sort here do not affect loading.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz1 = new OracleParameter[8];
                    paraFz1[0] = new OracleParameter(":ConfigId", configId);
                    // Sort 99 is a fixed value shared by all four special rows; it does not come
                    // from the entity.
                    paraFz1[1] = new OracleParameter(":SortNumber", 99);
                    paraFz1[2] = new OracleParameter(":FieldName", setting.NameField);
                    paraFz1[3] = new OracleParameter(":FieldCaption", "名称");
                    paraFz1[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFz1[5] = new OracleParameter(":IsVisible", "0");
                    paraFz1[6] = new OracleParameter(":FieldType", "4");
                    paraFz1[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz1);
                }

                //添加主键字段
                if (setting.IdField != "")
                {
                    // The id field follows the same pattern with code "7" and a fixed caption.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz2 = new OracleParameter[8];
                    paraFz2[0] = new OracleParameter(":ConfigId", configId);
                    paraFz2[1] = new OracleParameter(":SortNumber", 99);
                    paraFz2[2] = new OracleParameter(":FieldName", setting.IdField);
                    paraFz2[3] = new OracleParameter(":FieldCaption", "ID");
                    paraFz2[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFz2[5] = new OracleParameter(":IsVisible", "0");
                    paraFz2[6] = new OracleParameter(":FieldType", "7");
                    paraFz2[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz2);
                }

                //添加BLOB字段
                if (setting.BlobField != "")
                {
                    // The blob field reuses its own column name as the caption and is tagged with
                    // code "5". It is skipped when BlobField is empty, which is the default
                    // GetSettingById produces.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz3 = new OracleParameter[8];
                    paraFz3[0] = new OracleParameter(":ConfigId", configId);
                    paraFz3[1] = new OracleParameter(":SortNumber", 99);
                    paraFz3[2] = new OracleParameter(":FieldName", setting.BlobField);
                    paraFz3[3] = new OracleParameter(":FieldCaption", setting.BlobField);
                    paraFz3[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFz3[5] = new OracleParameter(":IsVisible", "0");
                    paraFz3[6] = new OracleParameter(":FieldType", "5");
                    paraFz3[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz3);
                }

                //添加颜色字段
                if (setting.ColorField != "")
                {
                    // The color field is tagged with code "6" and is likewise skipped when
                    // ColorField is empty.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz4 = new OracleParameter[8];
                    paraFz4[0] = new OracleParameter(":ConfigId", configId);
                    paraFz4[1] = new OracleParameter(":SortNumber", 99);
                    paraFz4[2] = new OracleParameter(":FieldName", setting.ColorField);
                    paraFz4[3] = new OracleParameter(":FieldCaption", setting.ColorField);
                    paraFz4[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFz4[5] = new OracleParameter(":IsVisible", "0");
                    paraFz4[6] = new OracleParameter(":FieldType", "6");
                    paraFz4[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz4);
                }

                //字段列表
                foreach (FieldEntity field in setting.FieldList)
                {
                    // Ordinary fields are always written with code "0" and selected "0", whatever
                    // their own FieldType holds. Sort number, caption and width come from the
                    // entity.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz5 = new OracleParameter[8];
                    paraFz5[0] = new OracleParameter(":ConfigId", configId);
                    paraFz5[1] = new OracleParameter(":SortNumber", field.SortNumber);
                    paraFz5[2] = new OracleParameter(":FieldName", field.FieldName);
                    paraFz5[3] = new OracleParameter(":FieldCaption", field.FieldCaption);
                    paraFz5[4] = new OracleParameter(":DisplayWidth", field.DisplayWidth);
                    if (field.Visible)
                    {
                        paraFz5[5] = new OracleParameter(":IsVisible", "1");
                    }
                    else
                    {
                        paraFz5[5] = new OracleParameter(":IsVisible", "0");
                    }

                    paraFz5[6] = new OracleParameter(":FieldType", "0");
                    paraFz5[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz5);
                }

                //选择字段列表
                foreach (SelectFieldEntity selectField in setting.SelectFieldList)
                {
                    // Select fields keep their own FieldType as the stored code. For example, a
                    // select field whose FieldType is "4" would be read back by GetSettingById as
                    // the NameField, not as a select field, so these codes must stay outside "0"
                    // and "4" to "7" to round-trip.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFz6 = new OracleParameter[8];
                    paraFz6[0] = new OracleParameter(":ConfigId", configId);
                    paraFz6[1] = new OracleParameter(":SortNumber", selectField.SortNumber);
                    paraFz6[2] = new OracleParameter(":FieldName", selectField.FieldName);
                    paraFz6[3] = new OracleParameter(":FieldCaption", selectField.FieldCaption);
                    paraFz6[4] = new OracleParameter(":DisplayWidth", selectField.DisplayWidth);
                    if (selectField.Visible)
                    {
                        paraFz6[5] = new OracleParameter(":IsVisible", "1");
                    }
                    else
                    {
                        paraFz6[5] = new OracleParameter(":IsVisible", "0");
                    }

                    paraFz6[6] = new OracleParameter(":FieldType", selectField.FieldType);

                    if (selectField.Selected)
                    {
                        paraFz6[7] = new OracleParameter(":Selected", "1");
                    }
                    else
                    {
                        paraFz6[7] = new OracleParameter(":Selected", "0");
                    }
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFz6);
                }

                // Commit runs only after the header and every detail row have been inserted.
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                // Any failure, including the sequence fetch, rolls back whatever was inserted so
                // far and rethrows the error.
                OracleDataAccess.Rollback();
                throw ex;
            }
            finally
            {
                // Runs after either commit or rollback, so the connection is released on both
                // paths.
                OracleDataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// 保存方法
        /// </summary>
        /// <param name="setting">方法实体</param>
        public void ChangeSetting(SelectSettingEntity setting)
        {
            StringBuilder strSql = new StringBuilder();

            int configId = 0;

            try
            {
                // Reuses the entity's existing id instead of drawing a sequence number, so the
                // setting keeps its PZID00 across saves.
                configId = setting.Id;
                string strSelectMatch = "";
                if (setting.SelectMatch == SelectMatch.FrontMatch)
                {
                    strSelectMatch = "1";
                }
                else if (setting.SelectMatch == SelectMatch.FrontBehindMatch)
                {
                    strSelectMatch = "2";
                }
                else if (setting.SelectMatch == SelectMatch.DimMatch)
                {
                    strSelectMatch = "3";
                }

                // The deletes and the re-inserts share one transaction, so a failure part-way
                // restores the old header and detail rows on rollback.
                OracleDataAccess.BeginTransaction();

                //删除掉原设定
                strSql.Append("delete from BM_FZSRF0 where PZID00=").Append(configId);
                // Replaces the setting by deleting its header and all detail rows, then inserting
                // them afresh. If no rows exist for this id, the deletes affect nothing and the
                // inserts create the setting under that id.
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString());
                strSql = new StringBuilder();
                strSql.Append("delete from BM_FZSRF1 where PZID00=").Append(configId);
                OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // The header insert matches AddSetting's layout, so both methods produce rows that
                // GetSettingById reads the same way.
                strSql = new StringBuilder();
                strSql.Append("insert into BM_FZSRF0(PZID00,XSXH00,PZMC00,BMC000,TJYU00,PXYU00,PPBZ00,XZQKD0,XZQGD0,PZBZ00)");
                strSql.Append(" values(:ConfigId,:SortNumber,:ConfigName,:TableName,:WhereClause,:OrderClause,:MatchFlag,:FormWidth,:FormHeight,:Remark)");
                OracleParameter[] paraFj2 = new OracleParameter[10];
                paraFj2[0] = new OracleParameter(":ConfigId", configId);
                paraFj2[1] = new OracleParameter(":SortNumber", setting.SortNumber);
                paraFj2[2] = new OracleParameter(":ConfigName", setting.Name);
                paraFj2[3] = new OracleParameter(":TableName", setting.TableName);
                paraFj2[4] = new OracleParameter(":WhereClause", setting.WhereClause);
                paraFj2[5] = new OracleParameter(":OrderClause", setting.OrderClause);
                paraFj2[6] = new OracleParameter(":MatchFlag", strSelectMatch);
                paraFj2[7] = new OracleParameter(":FormWidth", setting.SelectorSize.Width);
                paraFj2[8] = new OracleParameter(":FormHeight", setting.SelectorSize.Height);
                paraFj2[9] = new OracleParameter(":Remark", setting.Remark);
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString(), paraFj2);

                //处理名称字段
                if (setting.NameField != "")
                {
                    // The name field row is rebuilt with the same fixed values and code "4" as in
                    // AddSetting.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj3 = new OracleParameter[8];
                    paraFj3[0] = new OracleParameter(":ConfigId", configId);
                    paraFj3[1] = new OracleParameter(":SortNumber", 99);
                    paraFj3[2] = new OracleParameter(":FieldName", setting.NameField);
                    paraFj3[3] = new OracleParameter(":FieldCaption", "名称");
                    paraFj3[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFj3[5] = new OracleParameter(":IsVisible", "0");
                    paraFj3[6] = new OracleParameter(":FieldType", "4");
                    paraFj3[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj3);
                }

                //处理主键字段
                if (setting.IdField != "")
                {
                    // The id field row is rebuilt with code "7".
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj4 = new OracleParameter[8];
                    paraFj4[0] = new OracleParameter(":ConfigId", configId);
                    paraFj4[1] = new OracleParameter(":SortNumber", 99);
                    paraFj4[2] = new OracleParameter(":FieldName", setting.IdField);
                    paraFj4[3] = new OracleParameter(":FieldCaption", "ID");
                    paraFj4[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFj4[5] = new OracleParameter(":IsVisible", "0");
                    paraFj4[6] = new OracleParameter(":FieldType", "7");
                    paraFj4[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj4);
                }

                //处理BLOB字段
                if (setting.BlobField != "")
                {
                    // The blob field row is rebuilt with code "5" and only when BlobField is not
                    // empty.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj5 = new OracleParameter[8];
                    paraFj5[0] = new OracleParameter(":ConfigId", configId);
                    paraFj5[1] = new OracleParameter(":SortNumber", 99);
                    paraFj5[2] = new OracleParameter(":FieldName", setting.BlobField);
                    paraFj5[3] = new OracleParameter(":FieldCaption", setting.BlobField);
                    paraFj5[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFj5[5] = new OracleParameter(":IsVisible", "0");
                    paraFj5[6] = new OracleParameter(":FieldType", "5");
                    paraFj5[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj5);
                }

                //处理颜色字段
                if (setting.ColorField != "")
                {
                    // The color field row is rebuilt with code "6" and only when ColorField is not
                    // empty.
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj6 = new OracleParameter[8];
                    paraFj6[0] = new OracleParameter(":ConfigId", configId);
                    paraFj6[1] = new OracleParameter(":SortNumber", 99);
                    paraFj6[2] = new OracleParameter(":FieldName", setting.ColorField);
                    paraFj6[3] = new OracleParameter(":FieldCaption", setting.ColorField);
                    paraFj6[4] = new OracleParameter(":DisplayWidth", 10);
                    paraFj6[5] = new OracleParameter(":IsVisible", "0");
                    paraFj6[6] = new OracleParameter(":FieldType", "6");
                    paraFj6[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj6);
                }

                //字段列表
                foreach (FieldEntity field in setting.FieldList)
                {
                    // Ordinary fields are again forced to code "0" and selected "0".
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj7 = new OracleParameter[8];
                    paraFj7[0] = new OracleParameter(":ConfigId", configId);
                    paraFj7[1] = new OracleParameter(":SortNumber", field.SortNumber);
                    paraFj7[2] = new OracleParameter(":FieldName", field.FieldName);
                    paraFj7[3] = new OracleParameter(":FieldCaption", field.FieldCaption);
                    paraFj7[4] = new OracleParameter(":DisplayWidth", field.DisplayWidth);
                    if (field.Visible)
                    {
                        paraFj7[5] = new OracleParameter(":IsVisible", "1");
                    }
                    else
                    {
                        paraFj7[5] = new OracleParameter(":IsVisible", "0");
                    }

                    paraFj7[6] = new OracleParameter(":FieldType", "0");
                    paraFj7[7] = new OracleParameter(":Selected", "0");
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj7);
                }

                //选择字段列表
                foreach (SelectFieldEntity selectField in setting.SelectFieldList)
                {
                    // Select fields keep their own FieldType and Selected flag, written as "1" or
                    // "0".
                    strSql = new StringBuilder();
                    strSql.Append("insert into BM_FZSRF1(PZID00,XSXH00,ZDMC00,ZDBT00,ZDKD00,SFKJ00,ZDLX00,SFXZ00)");
                    strSql.Append(" values(:ConfigId,:SortNumber,:FieldName,:FieldCaption,:DisplayWidth,:IsVisible,:FieldType,:Selected)");
                    OracleParameter[] paraFj8 = new OracleParameter[8];
                    paraFj8[0] = new OracleParameter(":ConfigId", configId);
                    paraFj8[1] = new OracleParameter(":SortNumber", selectField.SortNumber);
                    paraFj8[2] = new OracleParameter(":FieldName", selectField.FieldName);
                    paraFj8[3] = new OracleParameter(":FieldCaption", selectField.FieldCaption);
                    paraFj8[4] = new OracleParameter(":DisplayWidth", selectField.DisplayWidth);
                    if (selectField.Visible)
                    {
                        paraFj8[5] = new OracleParameter(":IsVisible", "1");
                    }
                    else
                    {
                        paraFj8[5] = new OracleParameter(":IsVisible", "0");
                    }

                    paraFj8[6] = new OracleParameter(":FieldType", selectField.FieldType);

                    if (selectField.Selected)
                    {
                        paraFj8[7] = new OracleParameter(":Selected", "1");
                    }
                    else
                    {
                        paraFj8[7] = new OracleParameter(":Selected", "0");
                    }
                    OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraFj8);
                }

                // The old rows disappear for other sessions only at this commit, together with the
                // new rows appearing.
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                // A rollback here undoes the deletes as well, leaving the previous setting intact.
                OracleDataAccess.Rollback();
                throw ex;
            }
            finally
            {
                // The connection is released on both the success and failure paths.
                OracleDataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// 删除选择器方法
        /// </summary>
        /// <param name="settingId">方法标识</param>
        public void RemoveSetting(int settingId)
        {
            StringBuilder strSql = new StringBuilder();

            try
            {
                // This method opens the connection explicitly before starting the transaction and
                // closes it in finally.
                OracleDataAccess.OpenConnection();
                OracleDataAccess.BeginTransaction();

                strSql.Append("delete from BM_FZSRF0 where PZID00=").Append(settingId);
                // Header and detail rows for the id are removed in one transaction. An id with no
                // rows simply deletes nothing and still commits.
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString());

                strSql = new StringBuilder();
                strSql.Append("delete from BM_FZSRF1 where PZID00=").Append(settingId);
                OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // Both deletes become permanent together at this commit.
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                // If either delete fails, the rollback keeps both tables unchanged.
                OracleDataAccess.Rollback();
                throw ex;
            }
            finally
            {
                // Runs whether the commit or the rollback path was taken.
                OracleDataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// 取得知识库信息列表
        /// </summary>
        /// <param name="name">知识名称</param>
        /// <param name="type">知识类型</param>
        /// <returns>知识库信息列表</returns>
        public List<KnowledgeEntity> GetKnowledgeList(string name, string type)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<KnowledgeEntity> knowledgeList = null;

            try
            {
                // Parameters are collected alongside the SQL text, so each optional clause
                // appended below adds its bound value in the same step.
                List<OracleParameter> paraList = new List<OracleParameter>();
                // Name matching is a substring search: the bound text is wrapped in % on both
                // sides, so "abc" matches "xabcy".
                strSql.Append("select ID0000,MC0000,NR0000,LX0000,BZ0000 from BM_ZSK000 where MC0000 like '%' || :Name || '%'");
                // A null name is bound as empty text, which makes the pattern '%' || '' || '%'.
                // That pattern matches every row whose MC0000 is not null.
                paraList.Add(new OracleParameter(":Name", name ?? ""));
                // The type filter is added only for non-empty text. A null or empty type returns
                // entries of every type.
                if (type != null && type != "")
                {
                    strSql.Append(" and LX0000=:Type");
                    paraList.Add(new OracleParameter(":Type", type));
                }

                // The connection is opened explicitly here and closed in finally, even when the
                // query fails.
                OracleDataAccess.OpenConnection();
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString(), paraList.ToArray());

                knowledgeList = new List<KnowledgeEntity>();
                // No matching rows gives an empty list. Null text columns become empty strings
                // through Convert.ToString, but a null ID0000 makes Convert.ToInt32 throw.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    KnowledgeEntity knowledge = new KnowledgeEntity();
                    knowledge.Id = Convert.ToInt32(row["ID0000"]);
                    knowledge.Name = Convert.ToString(row["MC0000"]).Trim();
                    knowledge.Content = Convert.ToString(row["NR0000"]).Trim();
                    knowledge.Type = Convert.ToString(row["LX0000"]).Trim();
                    knowledge.Remark = Convert.ToString(row["BZ0000"]).Trim();

                    knowledgeList.Add(knowledge);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on both success and failure, so the connection opened above is always
                // released.
                OracleDataAccess.CloseConnection();
            }

            return knowledgeList;
        }
    }
}
