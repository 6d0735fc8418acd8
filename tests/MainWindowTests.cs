using System;
using System.IO;
using System.Windows.Forms;
using Singal_Form_Search_Tool;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Singal_Form_Search_Tool.Tests
{
    // Drives the real Main window under Xvfb, with the camera stand-in (stubs/CameraStandIn/cameras.txt) answering on port 10000.
    public class MainWindowTests : IDisposable
    {
        private readonly CameraStandIn standIn = new CameraStandIn("cameras.txt");
        private readonly Main main = new Main();

        public MainWindowTests()
        {
            Properties.Settings.Default["BroadcastAddress"] = "127.255.255.255";
            standIn.Start();
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            standIn.Dispose();
        }

        private T Get<T>(string name) where T : Control
        {
            return (T)main.Controls.Find(name, true)[0];
        }

        private void Type(string name, string text)
        {
            Get<TextBox>(name).Text = text;
        }

        private static string SearchCaptionOfANewWindow()
        {
            using (Main next = new Main())
            {
                next.Show();
                return next.Controls.Find("searchButton", true)[0].Text;
            }
        }

        private string Status
        {
            get { return Get<Label>("statusLabel").Text; }
        }

        [Fact]
        public void SearchListsBothCamerasAndSelectionFillsTheFields()
        {
            Get<Button>("searchButton").PerformClick();

            ListBox list = Get<ListBox>("cameraListBox");
            Assert.Equal(2, list.Items.Count);
            Assert.Matches(@"^SN20260001\s+Gate\s+10\.99\.0\.31:80\s*$", (string)list.Items[0]);
            Assert.Matches(@"^SN20260002\s+Yard\s+10\.99\.0\.32:8080\s*$", (string)list.Items[1]);

            list.SelectedIndex = 1;
            Assert.Equal("10.99.0.32", Get<TextBox>("ipTextBox").Text);
            Assert.Equal("255.255.255.0", Get<TextBox>("subnetMaskTextBox").Text);
            Assert.Equal("10.99.0.1", Get<TextBox>("gatewayTextBox").Text);
            Assert.Equal("10.99.0.1", Get<TextBox>("dnsTextBox").Text);
            Assert.Equal("8080", Get<TextBox>("portTextBox").Text);
            Assert.True(Get<CheckBox>("dhcpCheckBox").Checked);
        }

        private void ModifySecondCamera(string ip, string password)
        {
            Get<Button>("searchButton").PerformClick();
            Get<ListBox>("cameraListBox").SelectedIndex = 1;
            Type("ipTextBox", ip);
            Type("portTextBox", "8081");
            Type("userNameTextBox", "admin");
            Type("passwordTextBox", password);
            Get<Button>("modifyButton").PerformClick();
        }

        [Fact]
        public void ModifyWithTheRightPasswordMovesTheCamera()
        {
            ModifySecondCamera("10.99.0.40", "secret");

            Assert.StartsWith("The camera took the new settings.", Status);
            Assert.Matches(@"10\.99\.0\.40:8081", (string)Get<ListBox>("cameraListBox").Items[1]);
            Assert.Equal("10.99.0.40", standIn.Cameras[1][3]);
        }

        [Fact]
        public void ModifyWithAWrongPasswordIsRefused()
        {
            ModifySecondCamera("10.99.0.40", "wrong");

            Assert.Equal("The camera refused: wrong user name or password.", Status);
            Assert.Equal("10.99.0.32", standIn.Cameras[1][3]);
        }

        [Fact]
        public void ModifyChecksTheFieldsBeforeSending()
        {
            Get<Button>("modifyButton").PerformClick();
            Assert.Equal("No camera selected.", Status);

            ModifySecondCamera("10.99.0.255", "secret");
            Assert.Equal("The IP address is not valid.", Status);

            ModifySecondCamera("10.99.1.40", "secret");
            Assert.Equal("The IP address and the gateway are not in the same subnet.", Status);
            Assert.Equal("10.99.0.32", standIn.Cameras[1][3]);
        }

        // Needs the namespaces of tests/run.sh: PC 10.99.0.2/24, gateway and DNS 10.99.0.1, 10.99.0.21 answering.
        [Fact]
        public void AutoIPFillsAFreeAddressOfThePCNetwork()
        {
            Get<Button>("autoIPButton").PerformClick();

            Assert.Equal("10.99.0.22", Get<TextBox>("ipTextBox").Text);
            Assert.Equal("255.255.255.0", Get<TextBox>("subnetMaskTextBox").Text);
            Assert.Equal("10.99.0.1", Get<TextBox>("gatewayTextBox").Text);
            Assert.Equal("10.99.0.1", Get<TextBox>("dnsTextBox").Text);
        }

        [Fact]
        public void ChosenLanguageChangesTheCaptionsAndIsKept()
        {
            ComboBox languages = Get<ComboBox>("languageComboBox");
            languages.SelectedItem = "简体中文";
            Assert.Equal("搜索", Get<Button>("searchButton").Text);
            Assert.Equal("摄像机搜索工具", main.Text);
            Assert.Equal("搜索", SearchCaptionOfANewWindow());

            languages.SelectedItem = "English";
            Assert.Equal("Search", Get<Button>("searchButton").Text);
            Assert.Equal("Camera Search Tool", main.Text);
        }

        [Fact]
        public void ASelectedLanguageWithoutAFileShowsTheDefaultLanguage()
        {
            SelectLanguages.SetSelectedLanguage("fr");
            try
            {
                Assert.False(File.Exists("Languages/fr.xml"));
                Assert.Equal("Search", SearchCaptionOfANewWindow());
            }
            finally
            {
                SelectLanguages.SetSelectedLanguage("en");
            }
        }
    }
}
