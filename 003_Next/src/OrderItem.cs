using static Model.User;
using System;

namespace Next
{
    public class OrderItem
    {
        public OrderItem()
        {
            this.charaForm = null;
            this.partyChara = null;
        }
        public OrderItem(CharacterForm c)
        {
            this.charaForm = c;
            this.partyChara = null;
        }
        public OrderItem(CharacterForm c, Model.User.Party.Character p)
        {
            this.charaForm = c;
            this.partyChara = p;
        }

        public CharacterForm charaForm { get; set; }
        public Model.User.Party.Character partyChara { get; set; }

        /// <summary>
        /// Every stat property reads charaForm, so calling one on an item built without a form
        /// throws.
        /// </summary>
        public int Id { get { return (int)charaForm.Id; } }         //キャラ種類
        /// <summary>
        /// Parses InsertDate with DateTime.Parse, so an unparseable or null date throws. The value
        /// is the whole seconds elapsed since 1970-01-01, so its order follows acquisition time.
        /// </summary>
        public int Get { get { return (int)(DateTime.Parse(charaForm.InsertDate) - new DateTime(1970, 1, 1)).TotalSeconds; } }  //取得順
        public int Rarity { get { return OrganizeProperty.getRarity(charaForm); } }  //キャラレアリティ
        public int Level { get { return (int)charaForm.Level; } }          //キャラレベル
        public int Atk { get { return (int)charaForm.Atk; } }            //キャラ攻撃力
        public int Def { get { return (int)charaForm.Def; } }            //キャラ物理防御
        public int Mdef { get { return (int)charaForm.Mdef; } }          //キャラ魔法防御
        public int Speed { get { return (int)charaForm.Speed; } }
        public int HP { get { return (int)charaForm.Hp; } }            //キャラ体力
        public int Cost { get { return OrganizeProperty.getCost(charaForm); } }             //キャラコスト
        public int Favorites { get { return OrganizeProperty.IsFavoriteForm(charaForm); } }
        /// <summary>
        /// A character outside the party reports OrganizeProperty.OutOfOrder instead of a slot
        /// position.
        /// </summary>
        public int Order { get { return this.partyChara == null ? OrganizeProperty.OutOfOrder : (int)this.partyChara.position; } }          //配置順
    }
}
