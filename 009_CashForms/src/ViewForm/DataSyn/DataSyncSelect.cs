/*
 * A dialog for choosing which data to sync. Each of four panels holds a group checkbox as its
 * first child, followed by item checkboxes. Group and item handlers keep the two levels
 * consistent. On OK, the Tag text of every checked item is collected, in panel order, into
 * Updaters, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Forms.Common;
using Cash.Configuration;

namespace Cash.Forms.ViewForm.DataSyn
{
    public partial class DataSyncSelect : FormBase
    {
        /// <summary>
        /// 同步内容
        /// </summary>
        public List<string> Updaters { get; set; }

        public DataSyncSelect()
        {
            InitializeComponent();
            this.Load += OnDataSyncSelectLoaded;
        }

        private void OnDataSyncSelectLoaded(object sender, EventArgs e)
        {
            // Each Tag is the entry that OK copies into Updaters when that box is checked.
            this.ckb_Pharmacy.Tag = "同步药店信息";
            this.ckb_Users.Tag = "同步员工信息";
            this.ckb_Department.Tag = "同步部门信息";
            this.ckb_UserRole.Tag = GlobalState.CurrentPharmacy.ChainType == Entity.Enum.PharmacyChainType.Chains ? "同步角色信息" : "同步角色(连锁)信息";

            this.ckb_VipType.Tag = "同步会员卡信息";
            this.ckb_VipDay.Tag = "同步会员日信息";
            this.ckb_VipInfo.Tag = "同步会员信息";

            this.ckb_Shelves.Tag = "同步柜台/货架信息";
            this.ckb_Unit.Tag = "同步计量单位";
            this.ckb_SYY.Tag = "同步慎用药信息";
            this.ckb_PWJJ.Tag = "同步配伍禁忌信息";
            this.ckb_TJZC.Tag = "同步特价政策信息";
            this.ckb_TJSP.Tag = "同步特价商品信息";
            this.ckb_CXXX.Tag = "同步促销信息";

            this.ckb_Mat.Tag = "同步商品信息";
            this.ckb_Storage.Tag = "同步库存信息";
            this.ckb_Piats.Tag = "同步药品监管码信息";

            // Each group starts unchecked, so these assignments fire OnGroupCheckedChanged and the
            // dialog opens with every item checked.
            this.ckb_Org.Checked = true;
            this.ckb_Vip.Checked = true;
            this.ckb_Sales.Checked = true;
            this.ckb_Repertory.Checked = true;
        }

        private void OnGroupCheckedChanged(object sender, EventArgs e)
        {
            var ckb = (CheckBox)sender;
            // Skip(1) relies on the group box being the first control added to its panel.
            ckb.Parent.Controls.OfType<CheckBox>().ToList().Skip(1).ToList().ForEach(x =>
                {
                    // While items are set, the item handler is detached. Otherwise checking the
                    // first item, while its siblings are still unchecked, would reset the group to
                    // unchecked.
                    x.CheckedChanged -= this.OnItemCheckedChanged;
                    x.Checked = ckb.Checked;
                    x.CheckedChanged += this.OnItemCheckedChanged;
                });
        }

        private void OnItemCheckedChanged(object sender, EventArgs e)
        {
            var ckb = (CheckBox)sender;
            var s = ckb.Parent.Controls.OfType<CheckBox>().ToList();
            // For example, unchecking ckb_VipDay makes c false, so ckb_Vip clears. Checking all
            // three Vip items makes c true again.
            var c = s.ToList().Skip(1).ToList().All(x => { return x.Checked; });

            var g = s.First();
            // Detaching stops the group handler from pushing the new state back onto every item.
            g.CheckedChanged -= this.OnGroupCheckedChanged;
            g.Checked = c;
            g.CheckedChanged += this.OnGroupCheckedChanged;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Controls lists panels in reverse order of addition, so Reverse yields panel1 through
            // panel4 first. panel5 holds no checkboxes and adds nothing.
            var panels = this.Controls.OfType<Panel>().ToList();
            var groupControls=new List<List<CheckBox>>();
            panels.Select(x => x.Controls.OfType<CheckBox>().ToList().Skip(1).ToList()).Reverse().ToList().ForEach(x => { groupControls.Add(x); });
            var selItems = new List<string>();
            groupControls.ForEach(x => { selItems.AddRange(x.Where(ckb => { return ckb.Checked; }).Select(ckb =>{ return ckb.Tag.ToString(); })); });
            this.Updaters = selItems;
            // Non-chain pharmacies also get the recommended-goods entry. The payment-type entry is
            // always appended last.
            if (GlobalState.CurrentPharmacy.ChainType != Entity.Enum.PharmacyChainType.Chains)
            {
                this.Updaters.Add("同步荐品信息");
            }
            this.Updaters.Add("同步支付类型信息");
            this.DialogResult = DialogResult.OK;
            Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Escape, () =>
                {
                    this.OnCancelClick(this.btn_Cancel, null);
                    return true;
                });

            RegisterHotKey(Keys.None, Keys.Enter, () =>
                {
                    this.OnOkClick(this.btn_OK, null);
                    return true;
                });
        }
    }
}
