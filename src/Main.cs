using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Singal_Form_Search_Tool
{
    public partial class Main : Form
    {
        private List<Camera> cameras = new List<Camera>();

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            foreach (string item in SelectLanguages.GetShowLanguageList())
            {
                languageComboBox.Items.Add(item);
            }
            languageComboBox.SelectedItem = SelectLanguages.GetSelectedShowLanguage(SelectLanguages.GetSelectedLanguage());
            //选好当前语言后再挂上事件，打开窗口时不改写所选语言
            languageComboBox.SelectedIndexChanged += new EventHandler(languageComboBox_SelectedIndexChanged);
            SelectLanguages.SetAplicationLanguage(this);
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectLanguages.SetSelectedLanguage((string)SelectLanguages.GetLanguageList()[languageComboBox.SelectedIndex]);
            SelectLanguages.SetAplicationLanguage(this);
        }

        //在每个本机地址上发送，然后在同一批套接字上读取约一秒的回复
        private List<byte[]> SendAndReceive(Action<Socket> send)
        {
            List<Socket> sockets = new List<Socket>();
            foreach (IPAddress ip in new PCNetwork().GetAllIPs())
            {
                Socket udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udpSocket.Bind(new IPEndPoint(ip, 0));
                send(udpSocket);
                sockets.Add(udpSocket);
            }
            List<byte[]> replies = new List<byte[]>();
            DateTime end = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < end)
            {
                foreach (Socket udpSocket in sockets)
                {
                    while (udpSocket.Available > 0)
                    {
                        byte[] reply = new byte[1024];
                        Array.Resize(ref reply, udpSocket.Receive(reply));
                        replies.Add(reply);
                    }
                }
                Thread.Sleep(10);
            }
            foreach (Socket udpSocket in sockets)
            {
                udpSocket.Close();
            }
            return replies;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            cameras.Clear();
            cameraListBox.Items.Clear();
            foreach (byte[] reply in SendAndReceive(udpSocket => SendUDP.SendUDPMessageByMultipleWithByte(udpSocket, 1, new byte[0])))
            {
                if (GetCameraProperty.GetOPCode(reply) != 1)
                {
                    continue;
                }
                Camera camera = new Camera(GetCameraProperty.ByteToIP(reply, 68), GetCameraProperty.GetPort(reply, 84),
                    GetCameraProperty.GetStringUTF8(reply, 40), GetCameraProperty.GetDHCPStatus(reply),
                    GetCameraProperty.GetByteArrary(reply, 27), GetCameraProperty.GetStringUTF8(reply, 54),
                    GetCameraProperty.ByteToIP(reply, 76), GetCameraProperty.ByteToIP(reply, 72), GetCameraProperty.ByteToIP(reply, 80));
                if (!cameras.Exists(c => c.ID.SequenceEqual(camera.ID)))
                {
                    cameras.Add(camera);
                    cameraListBox.Items.Add(camera.cameraShowInfo);
                }
            }
            statusLabel.Text = cameras.Count + " camera(s) found.";
        }

        private void cameraListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cameraListBox.SelectedIndex < 0)
            {
                return;
            }
            Camera camera = cameras[cameraListBox.SelectedIndex];
            ipTextBox.Text = camera.IP.ToString();
            subnetMaskTextBox.Text = camera.SubnetMask.ToString();
            gatewayTextBox.Text = camera.Gateway.ToString();
            dnsTextBox.Text = camera.DNS.ToString();
            portTextBox.Text = camera.Port.ToString();
            dhcpCheckBox.Checked = camera.isDHCP;
        }

        private void modifyButton_Click(object sender, EventArgs e)
        {
            int port;
            if (cameraListBox.SelectedIndex < 0)
                statusLabel.Text = "No camera selected.";
            else if (!MainHelper.IPCheck(ipTextBox.Text))
                statusLabel.Text = "The IP address is not valid.";
            else if (!MainHelper.SubnetMaskCheck(subnetMaskTextBox.Text))
                statusLabel.Text = "The subnet mask is not valid.";
            else if (!MainHelper.IPCheck(gatewayTextBox.Text))
                statusLabel.Text = "The gateway is not valid.";
            else if (!MainHelper.IPCheck(dnsTextBox.Text))
                statusLabel.Text = "The DNS is not valid.";
            else if (!MainHelper.IsInTheSameSubnet(IPAddress.Parse(ipTextBox.Text), IPAddress.Parse(subnetMaskTextBox.Text), IPAddress.Parse(gatewayTextBox.Text)))
                statusLabel.Text = "The IP address and the gateway are not in the same subnet.";
            else if (!int.TryParse(portTextBox.Text, out port))
                statusLabel.Text = "The port is not valid.";
            else
            {
                Camera camera = cameras[cameraListBox.SelectedIndex];
                byte[] reply = SendAndReceive(udpSocket => SendUDP.SendSetIPUDPMessage(udpSocket, camera.ID, userNameTextBox.Text, passwordTextBox.Text,
                    ipTextBox.Text, subnetMaskTextBox.Text, gatewayTextBox.Text, dnsTextBox.Text, port)).Find(r => GetCameraProperty.GetOPCode(r) == 2);
                if (reply == null)
                    statusLabel.Text = "The camera did not answer.";
                else if (GetCameraProperty.GetSetIPReturn(reply) != 0)
                    statusLabel.Text = "The camera refused: wrong user name or password.";
                else
                {
                    searchButton_Click(sender, e);
                    statusLabel.Text = "The camera took the new settings. " + statusLabel.Text;
                }
            }
        }

        private void autoIPButton_Click(object sender, EventArgs e)
        {
            PCNetwork pc = new PCNetwork();
            if (!pc.GetUniqueIP())
            {
                statusLabel.Text = "The PC's network can't be told apart.";
                return;
            }
            IPAddress ip = MainHelper.LowIPAddressCheck(MainHelper.AddIPAddress(pc.UniqueIP, 1));
            for (int i = 1; MainHelper.PingIPAddress(ip); i++)
            {
                if (i == 254)
                {
                    statusLabel.Text = "No free IP address in the PC's network.";
                    return;
                }
                ip = MainHelper.LowIPAddressCheck(MainHelper.AddIPAddress(ip, 1));
            }
            ipTextBox.Text = ip.ToString();
            subnetMaskTextBox.Text = pc.UniqueSubnetMask.ToString();
            gatewayTextBox.Text = pc.UniqueGateway.ToString();
            dnsTextBox.Text = pc.DNS1.ToString();
            statusLabel.Text = "Free IP address found.";
        }
    }
}
