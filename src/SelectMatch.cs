/*
 * Declares a three-member match-mode enumeration with explicit values 0 to 2, and a delegate type
 * whose handlers receive a SelectComponent, element type, element name, control ID and a
 * SelectSettingEntity.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector
{
    #region 选择匹配方式
    public enum SelectMatch
    {
        FrontMatch = 0,             //前匹配（左匹配）
        FrontBehindMatch = 1,       //前后匹配
        DimMatch = 2                //模糊匹配
    }
    #endregion

    public delegate void OnValueChangedDelegate(SelectComponent sc, string elementType, String elementName, string controlID, SelectSettingEntity setting);
}
