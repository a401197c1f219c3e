/*
 * Manages saved accounts in the settings window. At startup it reads the numbered registry values
 * 1..ACCOUNT_COUNT, where "NotUsed" marks a free slot, and shows one checkbox per account. Each
 * checkbox is named by its slot number, has the login as its text, sits at the position indexed by
 * _count and is kept in the first empty field of three. Adding an account writes the login to the
 * first free slot and the password under a value named by the login. Deleting resets both values
 * to "NotUsed" and closes the gap, and OK saves the checked slot and copies its credentials into
 * SettingsContainer.
 */
using gui.Model;
using RegistryLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace gui
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Three screen positions for account checkboxes, computed once from the first checkbox
        /// created and indexed by position, not by slot number.
        /// </summary>
        private List<Point> _checkBoxLocations;
        /// <summary>
        /// Holders for up to three shown checkboxes. A field is null while free, and initCheckBox
        /// fills the first null one, so field order need not match screen order.
        /// </summary>
        private CheckBox    _firstBox;
        private CheckBox    _secondBox;
        private CheckBox    _thirdBox;
        /// <summary>
        /// Rebuilt by initCheckBoxList from the three fields before each shift, so it may contain
        /// nulls.
        /// </summary>
        private List<CheckBox> _checkBoxes;
        /// <summary>
        /// Number of shown accounts. It is also the position index for the next checkbox and the
        /// gate for the add and delete images and clicks.
        /// </summary>
        private int _count = 0;

        public SettingsForm()
        {
            // Must come before the registry load, which adds checkboxes to _accountPanel and hides
            // _bannerLabel.
            InitializeComponent();
            getAccountsFromRegistry();
            // The images reflect the loaded count: delete is enabled only with at least one
            // account, and add only while the count is below ACCOUNT_COUNT.
            if (_count > 0)
            {
                _deleteLabel.Image = Resource.DeleteAccount_NORM;
            }
            else
            {
                _deleteLabel.Image = Resource.DeleteAccount_DISABLED;
            }

            if (_count >= Model.Common.ACCOUNT_COUNT)
            {
                _addLabel.Image = Resource.AddAccount_DISABLED;
            }
            else
            {
                _addLabel.Image = Resource.AddAccount_NORM;
            }
        }

        #region Accounts
        private void getAccountsFromRegistry()
        {
            string accountName = String.Empty;
            // Slots are numbered from 1. A slot whose read fails is written as "NotUsed", so a
            // later add can find it.
            for (int i = 1; i <= Model.Common.ACCOUNT_COUNT; i++)
            {
                if (RegistryProcessor.getFromRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, i.ToString(), ref accountName,
                                                      RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                {
                    // An empty value or "NotUsed" marks a free slot, which gets no checkbox.
                    if (!String.IsNullOrEmpty(accountName) && !accountName.Equals("NotUsed"))
                    {
                        // Created before _count is incremented, because createCheckBox uses _count
                        // as the position index.
                        CheckBox cBox = createCheckBox(accountName, i.ToString());
                        if (cBox != null)
                        {
                            _bannerLabel.Visible = false;
                            initCheckBox(ref cBox);

                            //Проверка флажка
                            if (RegistryProcessor.getFromRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, "Checked", ref accountName,
                                                      RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                            {
                                // The "Checked" value holds the selected slot number; for example,
                                // "2" checks only the box for slot 2, while "None" leaves every
                                // box unchecked.
                                if (!String.IsNullOrEmpty(accountName) && !accountName.Equals("None") && i.ToString().Equals(accountName))
                                {
                                    cBox.Checked = true;
                                }
                            }

                            _count++;
                        }
                    }
                }
                else
                    RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, i.ToString(), "NotUsed", RegistryProcessor.RegistryParts.Extended);
             }
        }
        //Добавление чекбокса в коллекцию
        private void initCheckBoxList() 
        {
            // The list is replaced on each call so it matches the current fields, including any
            // that are null.
            _checkBoxes = null;
            _checkBoxes = new List<CheckBox>();
            _checkBoxes.Add(_firstBox);
            _checkBoxes.Add(_secondBox);
            _checkBoxes.Add(_thirdBox);
        }
        //Помещает чекбокс в первую свободную ячейку и подписывает на события
        private void initCheckBox(ref CheckBox cBox)
        {
            // If all three fields are already set, nothing is stored or subscribed.
            if (_firstBox == null)
            {
                _firstBox = cBox;
                _firstBox.CheckedChanged += checkBox_CheckedChanged;
                _firstBox.GotFocus       += checkBox_GotFocus; 
                _firstBox.LostFocus      += checkBox_LostFocus;
                return;
            }

            if (_secondBox == null)
            {
                _secondBox = cBox;
                _secondBox.CheckedChanged += checkBox_CheckedChanged;
                _secondBox.GotFocus       += checkBox_GotFocus;
                _secondBox.LostFocus      += checkBox_LostFocus;
                return;
            }

            if (_thirdBox == null)
            {
                _thirdBox = cBox;
                _thirdBox.CheckedChanged += checkBox_CheckedChanged;
                _thirdBox.GotFocus       += checkBox_GotFocus;
                _thirdBox.LostFocus      += checkBox_LostFocus;
                return;
            }
        }
        private void checkBox_LostFocus(object sender, EventArgs e)
        {
        }

        private void checkBox_GotFocus(object sender, EventArgs e)
        {
        }
        //Снимает флаг с чекбокса
        private void uncheck(ref CheckBox cBox, CheckBox inBox)
        {
            // Boxes are told apart by Name, which is the slot number. Null fields and the box that
            // has just become checked are skipped.
            if (cBox != null && !cBox.Name.Equals(inBox.Name))
            {
                if (cBox.Checked)
                {
                    // This raises CheckedChanged again, but the handler acts only on checked
                    // boxes, so the chain stops here.
                    cBox.Checked = false;
                }
            }
        }
        //Меняет состояние для чека boxa
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Gives radio-button behaviour: checking one box clears the others, while unchecking a
            // box can leave none selected.
            if ((sender as CheckBox).Checked)
            {
                uncheck(ref _firstBox, (sender as CheckBox));
                uncheck(ref _secondBox, (sender as CheckBox));
                uncheck(ref _thirdBox, (sender as CheckBox));
            }            
        }
        //Создает чекбокс с указанным именем и названием
        private CheckBox createCheckBox(String title, String name)
        {
            CheckBox cBox = new CheckBox();
            cBox.Font = Model.Common.ROW_FONT;
            cBox.Name = name;
            cBox.Text = title;

            // Positions are computed only from the first box created, and later boxes reuse them.
            if (_checkBoxLocations == null)
            {
                calcCheckBoxLocations(cBox);
            }

            // The position index is _count, the number of boxes already shown; for example, the
            // third account goes to _checkBoxLocations[2] whatever its slot number is.
            cBox.Location = new Point(_checkBoxLocations[_count].X, _checkBoxLocations[_count].Y);
            _accountPanel.Controls.Add(cBox);

            cBox.Select();
            return cBox;
        }
        //Даем расчет для локаций чекбоксов
        private void calcCheckBoxLocations(CheckBox cBox)
        {
            if (cBox == null)
                return;
            // Total height of three boxes plus the two gaps between them. The top of the block is
            // the leftover height divided by 1.2. For example, panel height 142, box height 24 and
            // gap 6 give sumHeight 84 and y = (142 - 84) / 1.2 = 48, so the boxes sit at 48, 78
            // and 108.
            int sumHeight = cBox.Height * 3 + Model.Common.ACCOUNT_CHECKBOX_GAP * 2;
            int y         = (int)((_accountPanel.Height - sumHeight) / 1.2f);

            _checkBoxLocations = new List<Point>();
            _checkBoxLocations.Add(new Point(Model.Common.ACCOUNT_CHECKBOX_X_OFFSET, y));
            _checkBoxLocations.Add(new Point(Model.Common.ACCOUNT_CHECKBOX_X_OFFSET, y + cBox.Height + Model.Common.ACCOUNT_CHECKBOX_GAP));
            _checkBoxLocations.Add(new Point(Model.Common.ACCOUNT_CHECKBOX_X_OFFSET, y + cBox.Height * 2 + Model.Common.ACCOUNT_CHECKBOX_GAP * 2));
        }
        //Добавляет аккаунт
        private void _addLabel_Click(object sender, EventArgs e)
        {
            // Checked again at click time, because the disabled image alone does not stop the
            // click.
            if (_count >= Model.Common.ACCOUNT_COUNT)
                return;

            AccountForm accForm = new AccountForm();
            // DataReceived is handled by dataReceived, and the dialog is disposed after ShowDialog
            // returns.
            accForm.DataReceived += dataReceived;
            accForm.ShowDialog(this);
            accForm.Dispose();
        }
        //Принимает логин/пароль и заносит в реестр
        private void dataReceived(object sender, EventArgs e)
        {
            // Both login and password must be non-empty; otherwise nothing is stored.
            if (!String.IsNullOrEmpty((e as AccountEventArgs).Login) && !String.IsNullOrEmpty((e as AccountEventArgs).Password))
            {
                String accountName = String.Empty;
                //Ищем свободную ячейку
                for (int i = 1; i <= Model.Common.ACCOUNT_COUNT; i++)
                {
                    if (RegistryProcessor.getFromRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, i.ToString(), ref accountName,
                                                          RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                    {
                        // Only the first "NotUsed" slot is used. The loop breaks after it whether
                        // the writes succeed or fail, and if no slot is free nothing happens.
                        if (!String.IsNullOrEmpty(accountName) && accountName.Equals("NotUsed"))
                        {
                            // The checkbox is added to the panel before the writes, so a failed
                            // write can remove it again; its position comes from _count.
                            CheckBox cBox = createCheckBox((e as AccountEventArgs).Login, i.ToString());
                            if (cBox != null) 
                            {
                                if (RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, i.ToString(), 
                                                                    (e as AccountEventArgs).Login,
                                                                    RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                                {
                                    // The password is stored under a value named by the login,
                                    // which getPassword and deleteCheckBox later reach through the
                                    // checkbox Text.
                                    if (RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, 
                                                                        (e as AccountEventArgs).Login,
                                                                        (e as AccountEventArgs).Password,
                                                                        RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                                    {
                                        if (_bannerLabel.Visible)
                                        {
                                            _bannerLabel.Visible = false;
                                        }

                                        // The box is tracked and counted only after both writes
                                        // succeed.
                                        initCheckBox(ref cBox);
                                        _count++;

                                        _deleteLabel.Image = Resource.DeleteAccount_NORM;

                                        if (_count >= Model.Common.ACCOUNT_COUNT)
                                        {
                                            _addLabel.Image = Resource.AddAccount_DISABLED;
                                        }
                                    }
                                    else
                                    {
                                        _accountPanel.Controls.Remove(cBox);
                                        MessageBox.Show("Ошибка создания аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    _accountPanel.Controls.Remove(cBox);
                                    MessageBox.Show("Ошибка создания аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Ошибка создания аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        }
                    }
                }
            }
        }
        //Удаляем выбранный для удаления чек бокс
        private void deleteCheckBox(ref CheckBox cBox)
        {
            //Удаляем по названию
            if (RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS,
                                                cBox.Name,
                                                "NotUsed",
                                                RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
            {
                //Удаляем пароль
                if (RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS,
                                                    cBox.Text,
                                                    "NotUsed",
                                                    RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
                {
                    // Reached only when both the slot value and the login-named password value
                    // have been reset to "NotUsed"; the "Checked" value is left as it is.
                    _count--;

                    // Must run before disposal, because shiftCheckBoxes reads the deleted box's
                    // Location to find its position.
                    shiftCheckBoxes(ref cBox);

                    if (_count <= 0)
                    {
                        _deleteLabel.Image = Resource.DeleteAccount_DISABLED;
                    }
                    // After any deletion there is room again, so add is re-enabled.
                    _addLabel.Image = Resource.AddAccount_NORM;

                    cBox.Visible = false;
                    cBox.Dispose();
                    // Because cBox is passed by ref, this clears the caller's field (for example
                    // _secondBox), so initCheckBox can reuse it.
                    cBox = null;
                }
                else
                {
                    MessageBox.Show("Ошибка удаления аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Ошибка удаления аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //После удаления, все кнопки необходимо сдвинуть
        private void shiftCheckBoxes(ref CheckBox cBox)
        {
            // The list includes the box being deleted, which is still set; its offset from itself
            // is 0, so it is not moved.
            initCheckBoxList();

            // Positions are matched by Point equality against the stored locations.
            var thisBoxIndex = _checkBoxLocations.IndexOf(cBox.Location);
            var shiftIndex   = -1;
            for (int i = 0; i < _checkBoxes.Count; i++)
            {
                if (_checkBoxes[i] != null)
                {
                    shiftIndex = _checkBoxLocations.IndexOf(_checkBoxes[i].Location);
                    // Boxes one or two positions below the deleted one move up by one. For
                    // example, deleting position 0 moves the boxes at 1 and 2 to 0 and 1, while
                    // boxes above the deleted one have a negative offset and stay put.
                    if (shiftIndex - thisBoxIndex == 1)
                    {
                        _checkBoxes[i].Location = new Point(_checkBoxLocations[thisBoxIndex].X, _checkBoxLocations[thisBoxIndex].Y);
                    }
                    else if (shiftIndex - thisBoxIndex == 2)
                    {
                        _checkBoxes[i].Location = new Point(_checkBoxLocations[thisBoxIndex + 1].X, _checkBoxLocations[thisBoxIndex + 1].Y);
                    }
                }
            } 
        }
        //Удаление чекбокса 
        private void _deleteLabel_Click(object sender, EventArgs e)
        {
            if (_count <= 0)
                return;

            // Only the first checked box in field order is deleted, and with none checked nothing
            // happens.
            if (_firstBox != null && _firstBox.Checked)
            {
                deleteCheckBox(ref _firstBox);
                return;
            }
            if (_secondBox != null && _secondBox.Checked)
            {
                deleteCheckBox(ref _secondBox);
                return;
            }
            if (_thirdBox != null && _thirdBox.Checked)
            {
                deleteCheckBox(ref _thirdBox);
                return;
            }
        }
        #endregion
        //Получаем пароль для чекбокса
        private String getPassword(ref CheckBox cBox)
        {
            String password = String.Empty;
            // Reads the value named by the checkbox Text, which is the login, and returns null on
            // a failed read or an empty value.
            if (RegistryProcessor.getFromRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS,
                                                    cBox.Text, ref password,
                                                    RegistryProcessor.RegistryParts.Extended) == State.ErrorCode.NoError)
            {
                if (!String.IsNullOrEmpty(password))
                {
                    return password;
                }
            }

            return null;
        }
        //Возвращаем нажатый чекбокс
        private CheckBox getCheckedBox()
        {
            // Returns the first checked box in field order, or null when none is checked.
            if (_firstBox != null && _firstBox.Checked)
                return _firstBox;
            if (_secondBox != null && _secondBox.Checked)
                return _secondBox;
            if (_thirdBox != null && _thirdBox.Checked)
                return _thirdBox;
            
            return null;
        }
        //Обработка нажатия кнопки Сохранить
        private void _okPictureBox_Click(object sender, EventArgs e)
        {
            CheckBox checkedBox = null;
            // With no box checked, "Checked" is set to "None" and the window closes without
            // touching SettingsContainer.
            if ((checkedBox = getCheckedBox()) == null)
            {
                RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, "Checked", "None",
                                                RegistryProcessor.RegistryParts.Extended);
                this.Close();
                return;
            }

            String password = String.Empty;
            // A missing password shows an error and closes the window without updating "Checked"
            // or SettingsContainer.
            if (String.IsNullOrEmpty(password = getPassword(ref checkedBox)))
            {
                MessageBox.Show("Ошибка выбора аккаунта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            // Stores the slot number (the box Name), which the startup load compares against each
            // slot to restore the check.
            RegistryProcessor.setToRegistry(Model.Common.REGISTRY_PATH_ACCOUNTS, "Checked", checkedBox.Name,
                                            RegistryProcessor.RegistryParts.Extended);

            SettingsContainer.Login    = checkedBox.Text;
            SettingsContainer.Password = password;

            this.Close();
        }
        //Подсветка кнопки ОК
        #region Highlight OK
        private void _okPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed image; MouseUp switches back to the hover image because the
            // pointer is still over the picture.
            _okPictureBox.Image = Resource.save_down;
        }

        private void _okPictureBox_MouseEnter(object sender, EventArgs e)
        {
            _okPictureBox.Image = Resource.save_over;
        }

        private void _okPictureBox_MouseLeave(object sender, EventArgs e)
        {
            _okPictureBox.Image = Resource.save_norm;
        }

        private void _okPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            _okPictureBox.Image = Resource.save_over;
        }
        #endregion
        //Подсветка кнопки Удалить аккаунт
        #region Highlight Button Delete
        private void _deleteLabel_MouseEnter(object sender, EventArgs e)
        {
            // Hover and press images apply only while an account exists, so the disabled image set
            // elsewhere stays in place while _count is 0.
            if (_count > 0) 
            {
                _deleteLabel.Image = Resource.DeleteAccount_OVER;
            }
        }

        private void _deleteLabel_MouseLeave(object sender, EventArgs e)
        {
            if (_count > 0)
            {
                _deleteLabel.Image = Resource.DeleteAccount_NORM;
            }
        }

        private void _deleteLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (_count > 0)
            {
                _deleteLabel.Image = Resource.DeleteAccount_DOWN;
            }
        }

        private void _deleteLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (_count > 0)
            {
                _deleteLabel.Image = Resource.DeleteAccount_OVER;
            }
        }
        #endregion
        //Подсветка кнопки добавить аккаунт
        #region Highlight Button Add
        private void _addLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Follows the same pattern as the delete label: feedback appears only while the count
            // is below ACCOUNT_COUNT, so the disabled image stays when the list is full.
            if (_count < Model.Common.ACCOUNT_COUNT)
            {
                _addLabel.Image = Resource.AddAccount_DOWN;
            }
        }

        private void _addLabel_MouseEnter(object sender, EventArgs e)
        {
            if (_count < Model.Common.ACCOUNT_COUNT)
            {
                _addLabel.Image = Resource.AddAccount_OVER;
            }
        }

        private void _addLabel_MouseLeave(object sender, EventArgs e)
        {
            if (_count < Model.Common.ACCOUNT_COUNT)
            {
                _addLabel.Image = Resource.AddAccount_NORM;
            }
        }

        private void _addLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (_count < Model.Common.ACCOUNT_COUNT)
            {
                _addLabel.Image = Resource.AddAccount_OVER;
            }
        }
        #endregion
    }
}
