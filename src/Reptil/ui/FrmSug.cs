/*
 * Collects a feedback message, a problem category and up to eight images, then sends them to the
 * central server. Chosen images appear as PictureBox previews in the flow panel. Each preview
 * keeps its file path in Tag and has its own right-click delete menu, and a right mouse press
 * records which preview that menu acts on. On submit, the image paths are uploaded first through
 * SysData.centerHttp and the returned file names are gathered into MySuggestImg records. Only then
 * is the MySuggest sent, carrying the category number and the tzm code from MacUtil.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Reptil.enty;
using Reptil.util;
using Newtonsoft.Json;

namespace Reptil.ui
{
    public partial class FrmSug : Form
    {
        public FrmSug()
        {
            InitializeComponent();
        }

        ILog log = LogManager.GetLogger("FrmSug");

        private void btnComit_Click(object sender, EventArgs e)
        {
            try
            {
                var sugMsg = txtSugContent.Text.Trim();

                // Whitespace-only input trims to empty and is rejected, but the untrimmed text is
                // what gets sent later.
                if (string.IsNullOrEmpty(sugMsg))
                {
                    MessageBox.Show(this, "提交的内容不能为空", SysData.caption);
                    return;

                }

                lblLog.Text = "正在提交...";

                List<MySuggestImg> sugImgs = new List<MySuggestImg>();

                var imgs = new List<ImgUpEnty>();

                // Every control in the panel was added by DisplayImagePreview, so each Tag holds a
                // local image path.
                foreach (Control item in flowLayoutPanel.Controls)
                {
                    ImgUpEnty imgUpEnty = new ImgUpEnty();
                    imgUpEnty.imageLocalPath = item.Tag.ToString();
                    imgs.Add(imgUpEnty);
                }



                // The upload call fills in success and jsonResult on each ImgUpEnty in place, and
                // the loop below reads them back.
                SysData.centerHttp.uploadImages(imgs);

                // An image is dropped if its upload failed, its response code is not "0" or the
                // response has no data, and the feedback is still submitted with the remaining
                // images.
                imgs.ForEach(it =>
                {
                    if (it.success)
                    {
                        var upResult = JsonConvert.DeserializeObject<CenterResponse<FileUpCenterEnty>>(it.jsonResult);

                        if (upResult.getData() != null)
                        {
                            MySuggestImg msi = new MySuggestImg();
                            msi.imgPath = upResult.getData().fileName;
                            sugImgs.Add(msi);
                        }
                    }
                });



                MySuggest mySuggest = new MySuggest();
                mySuggest.imgs = sugImgs;
                mySuggest.type = getType();
                mySuggest.tzm = MacUtil.getTeZhengMa();
                mySuggest.sugMsg = txtSugContent.Text;

                string retJson = SysData.centerHttp.addSug(mySuggest);


                // Only code "0" in the parsed reply counts as success.
                var resultRe = JsonConvert.DeserializeObject<CenterResponse<object>>(retJson);


                if (resultRe.success())
                {
                    MessageBox.Show(this, "提交成功，客服会尽快回复!", "提示");

                }
                else
                {
                    MessageBox.Show(this, "对不起，提交失败!", "提示");

                }



                // The form closes after either message; an exception anywhere above is logged and
                // shown as a failure, and the form then stays open.
                lblLog.Text = "";
                this.Close();


            }
            catch (Exception ex)
            {
                log.Error("提交异常", ex);
                lblLog.Text = "";
                MessageBox.Show(this, "对不起，提交失败!", "提示");
            }

        }


        /// <summary>
        /// 1导入问题 2 功能异常 3账号问题 4其他
        /// </summary>
        /// <returns></returns>
        private int getType()
        {
            // Maps the selected item's text to the number sent as type, and any text not matched
            // below falls back to 1.
            string selectVal = subType.SelectedItem.ToString();

            if (selectVal == "视频问题")
            {
                return 1;
            }
            else if (selectVal == "功能异常")
            {
                return 2;
            }
            else if (selectVal == "账号问题")
            {
                return 3;
            }
            else if (selectVal == "其他")
            {
                return 4;
            }

            return 1;
        }

        /// <summary>
        /// Caps the previews in the panel: with 6 already shown and 5 files picked, only the first
        /// 2 are added and the rest are ignored.
        /// </summary>
        private int limitImgCount = 8;

        private void btnAddImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true; // 允许选择多个文件
            openFileDialog.Filter = "图片文件 (*.jpg;*.png)|*.jpg;*.png"; // 设置可选择的文件类型

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (var file in openFileDialog.FileNames)
                {
                    // The count is checked inside the loop so that previews added earlier in the
                    // same pick count toward the limit.
                    if (flowLayoutPanel.Controls.Count >= limitImgCount)
                    {
                        break;
                    }

                    try
                    {
                        DisplayImagePreview(file); // 添加图片预览到FlowLayoutPanel
                    }
                    catch (Exception ex)
                    {
                        // A file that isn't an image is left out.
                        log.Error("图片打开异常", ex);
                        MessageBox.Show(this, "图片无法打开：" + file, "提示");
                    }
                }
            }
            openFileDialog.Dispose();

        }

        private void DisplayImagePreview(string imagePath)
        {
            PictureBox pictureBox = new PictureBox();
            pictureBox.Image = Image.FromFile(imagePath);
            // Zoom keeps the image's aspect ratio inside the fixed 200 by 200 box.
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Width = 200; // 设置显示图片的宽度
            pictureBox.Height = 200; // 设置显示图片的高度
            pictureBox.MouseDown += pictureBox_MouseDown;

            // This path is what btnComit_Click later uploads.
            pictureBox.Tag = imagePath;

            // 创建右键菜单
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            // Every preview gets its own menu, but the handler removes whichever box
            // pictureBox_MouseDown recorded last.
            ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem("删除");
            deleteMenuItem.Click += DeleteMenuItem_Click;
            contextMenu.Items.Add(deleteMenuItem);
            pictureBox.ContextMenuStrip = contextMenu;

            flowLayoutPanel.Controls.Add(pictureBox);
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            RemoveImagePreview(selectedPictureBox); // 删除指定的图片预览
        }

        private PictureBox selectedPictureBox; // 记录右键点击的PictureBox

        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // 记录右键点击的PictureBox
            if (e.Button == MouseButtons.Right)
            {
                selectedPictureBox = (PictureBox)sender;
            }
        }

        private void RemoveImagePreview(PictureBox pictureBox)
        {
            flowLayoutPanel.Controls.Remove(pictureBox); // 从FlowLayoutPanel中移除PictureBox控件
            pictureBox.Image.Dispose(); // 释放图片，文件不再被占用
            pictureBox.Dispose(); // 释放PictureBox控件资源
        }

        /// <summary>
        /// Set by the caller before the form loads; FrmSug_Load copies it into the exit button's
        /// visibility.
        /// </summary>
        public bool showExitButton = false;

        private void FrmSug_Load(object sender, EventArgs e)
        {
            btnExit.Visible = showExitButton;
            // Selecting the first item gives getType a non-null SelectedItem.
            subType.SelectedIndex = 0;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            CommonUtil.closeingBack();
        }
    }
}
