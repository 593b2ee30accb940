using System;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    /// <summary>
    /// アイテム選択の判定をする都合上、bit演算で処理をする為、
    /// 定数は２の累乗を利用して数値を決めている
    /// </summary>
    public class ObjVisType
    {
        /// <summary>
        /// The values are powers of two so that modes can be combined and tested as bit flags.
        /// </summary>
        public const Int32 TYPE_NONE    = 0;//設定していない
        public const Int32 TYPE_ALL     = 1;//全ての部材
        public const Int32 TYPE_VISIBLE = 2;//目に見えてる物
        public const Int32 TYPE_SELECTED = 4;//選択アイテム
    }
}
