/*
 * Handles two jobs for the CAN-ET410 form: saving and loading a configuration file, and enabling
 * or disabling the address and port boxes of each channel group when that group's type changes.
 * Saving builds the file image in the shared sendBuffer, writes it out, and then puts back the
 * first 12 bytes it borrowed. Loading copies the file body into the shared receiveBuffer and then
 * calls refreshFormDisplay(0) to show it. Each of the 23 group-type handlers follows one three-way
 * rule keyed on the combo box's SelectedIndex and touches only its own group's four text boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace IxsaNor
{
    public partial class CANET_410 : Form
    {
        /// <summary>
        /// Builds the configuration image in sendBuffer, stamps its length into the first two
        /// bytes, and writes exactly that many bytes to a user-chosen .cfg file. sendBuffer also
        /// holds the outgoing request, so its first 12 bytes are saved before this work and
        /// restored after it. The restore runs on both the OK path and the cancel path. Bytes
        /// beyond index 11 that loadCANET410CfgToBuffer wrote stay changed either way.
        /// </summary>
        private void Button_CANET410SaveCfgClick(object sender, EventArgs e)
        {
            int length;
            // Only 12 bytes are kept because only the first 12 are restored at the end. The two
            // length bytes written below fall inside that range, so the restore also undoes them.
            byte[] header=new byte[12];
            Array.Copy(sendBuffer,header,12);			//文件在sendBuffer中生成,先保存请求头
            
            // The returned length is the number of bytes from sendBuffer[0] that make up the file.
            // That count includes the two length bytes themselves, since the write loop starts at
            // index 0.
            length=loadCANET410CfgToBuffer(2);			//配置2对应CAN-ET410
            // The length is stored big-endian in two bytes. For example, a length of 300 gives
            // sendBuffer[0]=1 and sendBuffer[1]=44, and the read handler computes 1*256+44=300.
            // The byte cast keeps only the low 8 bits, so the two bytes can hold at most 65535.
            sendBuffer[0]=(byte)(length/256);
            sendBuffer[1]=(byte)(length%256);
            // The dialog opens in the program's startup folder. RestoreDirectory makes the dialog
            // put the process's current directory back after it closes. The filter string's part
            // before the bar is the display text and the part after it is the pattern.
            saveFileDialog_CANET410.InitialDirectory=Application.StartupPath;
            saveFileDialog_CANET410.Filter="*配置文件|*.cfg";
            saveFileDialog_CANET410.RestoreDirectory = true;
            saveFileDialog_CANET410.FileName ="config1.cfg";
            DialogResult retVal = saveFileDialog_CANET410.ShowDialog();
            // FileName is read even when the user cancels. That is harmless, because the file is
            // written only when the result is OK and the path is not empty.
            string filePath =this.saveFileDialog_CANET410.FileName;
            if(retVal == DialogResult.OK&&filePath.Length>0)
            {
                // The stream below is opened with FileMode.CreateNew, which throws if the file
                // already exists. Deleting an existing file first is what lets the user overwrite
                // a previous save.
                if(File.Exists(this.saveFileDialog_CANET410.FileName))
                {
                    File.Delete(this.saveFileDialog_CANET410.FileName);    //如果存在，删除
                }
                BinaryWriter fs = new BinaryWriter(new FileStream(filePath,FileMode.CreateNew));
                // BinaryWriter.Write(byte) writes one raw byte per call, so the file is exactly
                // length bytes long. It begins with the two length bytes, and nothing is added or
                // framed around them.
                for(int i=0;i<length;i++)		//缓冲区值写入文件
                {
                    fs.Write(sendBuffer[i]);					
                }
                // Closing the writer also closes the underlying FileStream and flushes the bytes
                // to disk. This happens before the success box names the saved path.
                fs.Close();		
                MessageBox.Show(saveFileDialog_CANET410.FileName,"保存配置成功!");
            }				
            // This runs whether or not anything was saved, so the pending request header in
            // sendBuffer is unchanged when the click handler returns.
            Array.Copy(header,sendBuffer,12);			//恢复请求头
        }
        
        /// <summary>
        /// Loads a file written by the save handler. It reads the two-byte big-endian length, then
        /// copies the remaining length-2 bytes into receiveBuffer from index 0, so the length
        /// prefix is not stored. It then refreshes the form from that buffer. Nothing happens if
        /// the dialog is cancelled.
        /// </summary>
        private void Button_CANET410ReadCfgClick(object sender, EventArgs e)
        {
            openFileDialog_CANET410.InitialDirectory=Application.StartupPath;
            openFileDialog_CANET410.Filter="*配置文件|*.cfg";
            openFileDialog_CANET410.RestoreDirectory = true;
            if(openFileDialog_CANET410.ShowDialog() == DialogResult.OK)
            {
                string filePath;
                filePath = openFileDialog_CANET410.FileName;
                // The file is opened read-only in meaning but with FileMode.Open, which requires
                // an existing file. It stays open until fs.Close after the display refresh.
                BinaryReader fs = new BinaryReader(new FileStream(filePath,FileMode.Open));
                byte xx,yy;
                int length;
                // These two reads consume the length prefix that the save handler wrote into
                // sendBuffer[0] and sendBuffer[1]. They sit outside the try block below.
                xx=fs.ReadByte();
                yy=fs.ReadByte();
                // The high byte is multiplied by 256 and the low byte added. For example, bytes 1
                // and 44 give 300, and a file of that length then supplies 298 body bytes.
                length=xx*256+yy;
                try
                {
                    // The loop runs length-2 times because the two prefix bytes are already
                    // consumed. If the stored length is 2 or less, the loop body never runs and
                    // receiveBuffer is left as it was.
                    for(int i=0;i<(length-2);i++)
                    {
                        // Body byte k of the file lands at receiveBuffer[k]. This means
                        // receiveBuffer holds the same content that sendBuffer held from index 2
                        // onward at save time.
                        receiveBuffer[i]=fs.ReadByte();					
                    }
                }
                catch(EndOfStreamException)
                {}

                // This call runs even when the file ended early and the catch swallowed
                // EndOfStreamException. In that case only the bytes actually read are new, and the
                // rest of receiveBuffer keeps its earlier contents.
                refreshFormDisplay(0);
                fs.Close();
            }				
        }



        /// <summary>
        /// This handler and the three that follow have empty bodies, so these text and selection
        /// changes trigger no work here.
        /// </summary>
        private void TextBox_CANET410Chan1Group1StopIPTextChanged(object sender, EventArgs e)
        {
           
        }
        
        private void TextBox_CANET410Chan1Group4StopIPTextChanged(object sender, EventArgs e)
        {
           
        }
        
        private void ComboBox6SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sets which of group 1's four boxes on channel 1 accept input, based on the type index.
        /// Index 0 disables all four boxes. Index 1 enables StartIP, StopIP and Port but not sPort.
        /// Index 2 enables StartIP, Port and sPort but not StopIP. Any other index, such as -1 when
        /// nothing is selected, matches no branch and leaves every box as it was.
        /// </summary>
        private void ComboBox_CANET410Chan1Group1TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                // Every branch sets all four boxes, so after any handled index the state depends
                // only on the current selection and not on earlier ones.
                if(comboBox_CANET410Chan1Group1Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group1StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group1Port.Enabled=false;  
                    textBox_CANET410Chan1Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group1Type.SelectedIndex==1)
                {
                    // In this case StartIP and StopIP are both enabled, so an address range can be
                    // entered, and sPort stays disabled.
                    textBox_CANET410Chan1Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group1StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group1Port.Enabled=true;  
                    textBox_CANET410Chan1Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group1Type.SelectedIndex==2)
                {
                    // In this case StopIP is disabled while sPort is enabled. That makes this the
                    // only case where sPort accepts input.
                    textBox_CANET410Chan1Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group1Port.Enabled=true;  
                    textBox_CANET410Chan1Group1sPort.Enabled=true;   
                }
           
        }
        
        /// <summary>
        /// Applies the same three-way rule to channel 1, group 2. Index 0 disables all four boxes,
        /// index 1 disables only sPort, and index 2 disables only StopIP. Indexes outside 0 to 2
        /// change nothing.
        /// </summary>
        private void ComboBox_CANET410Chan1Group2TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan1Group2Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group2StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group2Port.Enabled=false;  
                    textBox_CANET410Chan1Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group2Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan1Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group2StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group2Port.Enabled=true;  
                    textBox_CANET410Chan1Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group2Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan1Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group2Port.Enabled=true;  
                    textBox_CANET410Chan1Group2sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 1, group 3 follows the same rule. Only this group's StartIP, StopIP, Port and
        /// sPort boxes are touched, so other groups keep their state.
        /// </summary>
        private void ComboBox_CANET410Chan1Group3TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan1Group3Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group3StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group3Port.Enabled=false;  
                    textBox_CANET410Chan1Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group3Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan1Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group3StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group3Port.Enabled=true;  
                    textBox_CANET410Chan1Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group3Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan1Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group3Port.Enabled=true;  
                    textBox_CANET410Chan1Group3sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 1, group 4 uses the same mapping. With index 2, the Port and sPort boxes are
        /// both enabled and StopIP is not.
        /// </summary>
        private void ComboBox_CANET410Chan1Group4TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan1Group4Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group4StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group4Port.Enabled=false;  
                    textBox_CANET410Chan1Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group4Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan1Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group4StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group4Port.Enabled=true;  
                    textBox_CANET410Chan1Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group4Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan1Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group4Port.Enabled=true;  
                    textBox_CANET410Chan1Group4sPort.Enabled=true;    
                }
                    
        }
        
        /// <summary>
        /// Channel 1, group 5 follows the shared rule. Each branch writes all four Enabled flags,
        /// so a switch from index 1 to 2 both disables StopIP and enables sPort.
        /// </summary>
        private void ComboBox_CANET410Chan1Group5TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan1Group5Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group5StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group5Port.Enabled=false;  
                    textBox_CANET410Chan1Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group5Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan1Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group5StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group5Port.Enabled=true;  
                    textBox_CANET410Chan1Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group5Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan1Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group5Port.Enabled=true;  
                    textBox_CANET410Chan1Group5sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 1, group 6 ends the channel 1 handlers and uses the same three cases. Selecting
        /// index 0 after index 1 or 2 disables every box the earlier choice had enabled.
        /// </summary>
        private void ComboBox_CANET410Chan1Group6TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan1Group6Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan1Group6StartIP.Enabled=false;  
                    textBox_CANET410Chan1Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group6Port.Enabled=false;  
                    textBox_CANET410Chan1Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group6Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan1Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group6StopIP.Enabled=true;  
                    textBox_CANET410Chan1Group6Port.Enabled=true;  
                    textBox_CANET410Chan1Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan1Group6Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan1Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan1Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan1Group6Port.Enabled=true;  
                    textBox_CANET410Chan1Group6sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 1 uses the same rule as the channel 1 groups. Index 0 disables all four
        /// boxes, index 1 leaves only sPort disabled, and index 2 leaves only StopIP disabled.
        /// </summary>
        private void ComboBox_CANET410Chan2Group1TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group1Type.SelectedIndex==0)
                {
                    // When the type is index 0, none of the group's address or port boxes can be
                    // edited.
                    textBox_CANET410Chan2Group1StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group1Port.Enabled=false;  
                    textBox_CANET410Chan2Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group1Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group1StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group1Port.Enabled=true;  
                    textBox_CANET410Chan2Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group1Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group1Port.Enabled=true;  
                    textBox_CANET410Chan2Group1sPort.Enabled=true;   
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 2 follows the same mapping. A SelectedIndex outside 0 to 2 keeps
        /// whatever Enabled state the boxes already had.
        /// </summary>
        private void ComboBox_CANET410Chan2Group2TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group2Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan2Group2StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group2Port.Enabled=false;  
                    textBox_CANET410Chan2Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group2Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group2StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group2Port.Enabled=true;  
                    textBox_CANET410Chan2Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group2Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group2Port.Enabled=true;  
                    textBox_CANET410Chan2Group2sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 3 follows the shared three-way rule. It writes only this group's four
        /// boxes.
        /// </summary>
        private void ComboBox_CANET410Chan2Group3TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group3Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan2Group3StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group3Port.Enabled=false;  
                    textBox_CANET410Chan2Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group3Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group3StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group3Port.Enabled=true;  
                    textBox_CANET410Chan2Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group3Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group3Port.Enabled=true;  
                    textBox_CANET410Chan2Group3sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 4 follows the same rule. For example, choosing index 1 enables StartIP,
        /// StopIP and Port and disables sPort.
        /// </summary>
        private void ComboBox_CANET410Chan2Group4TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group4Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan2Group4StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group4Port.Enabled=false;  
                    textBox_CANET410Chan2Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group4Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group4StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group4Port.Enabled=true;  
                    textBox_CANET410Chan2Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group4Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group4Port.Enabled=true;  
                    textBox_CANET410Chan2Group4sPort.Enabled=true;    
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 5 uses the same mapping. Index 2 enables StartIP, Port and sPort and
        /// disables StopIP.
        /// </summary>
        private void ComboBox_CANET410Chan2Group5TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group5Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan2Group5StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group5Port.Enabled=false;  
                    textBox_CANET410Chan2Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group5Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group5StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group5Port.Enabled=true;  
                    textBox_CANET410Chan2Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group5Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group5Port.Enabled=true;  
                    textBox_CANET410Chan2Group5sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 2, group 6 is the last channel 2 handler and follows the same three cases. Each
        /// case sets all four boxes, so the result does not depend on the earlier selection.
        /// </summary>
        private void ComboBox_CANET410Chan2Group6TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan2Group6Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan2Group6StartIP.Enabled=false;  
                    textBox_CANET410Chan2Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group6Port.Enabled=false;  
                    textBox_CANET410Chan2Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group6Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan2Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group6StopIP.Enabled=true;  
                    textBox_CANET410Chan2Group6Port.Enabled=true;  
                    textBox_CANET410Chan2Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan2Group6Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan2Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan2Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan2Group6Port.Enabled=true;  
                    textBox_CANET410Chan2Group6sPort.Enabled=true;  
                }                    
        }
        
        /// <summary>
        /// Channel 3, group 1 repeats the rule. Index 0 disables all four boxes, index 1 disables
        /// only sPort, and index 2 disables only StopIP.
        /// </summary>
        private void ComboBox_CANET410Chan3Group1TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group1Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group1StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group1Port.Enabled=false;  
                    textBox_CANET410Chan3Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group1Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group1StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group1Port.Enabled=true;  
                    textBox_CANET410Chan3Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group1Type.SelectedIndex==2)
                {
                    // For index 2, the StopIP box is turned off even if index 1 had enabled it
                    // earlier.
                    textBox_CANET410Chan3Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group1Port.Enabled=true;  
                    textBox_CANET410Chan3Group1sPort.Enabled=true;   
                }
                    
        }
        
        /// <summary>
        /// Channel 3, group 2 follows the same mapping. A cleared selection (-1) matches no branch
        /// and changes nothing.
        /// </summary>
        private void ComboBox_CANET410Chan3Group2TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group2Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group2StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group2Port.Enabled=false;  
                    textBox_CANET410Chan3Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group2Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group2StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group2Port.Enabled=true;  
                    textBox_CANET410Chan3Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group2Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan3Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group2Port.Enabled=true;  
                    textBox_CANET410Chan3Group2sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 3, group 3 follows the shared rule and changes only its own four text boxes.
        /// </summary>
        private void ComboBox_CANET410Chan3Group3TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group3Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group3StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group3Port.Enabled=false;  
                    textBox_CANET410Chan3Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group3Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group3StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group3Port.Enabled=true;  
                    textBox_CANET410Chan3Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group3Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan3Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group3Port.Enabled=true;  
                    textBox_CANET410Chan3Group3sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 3, group 4 uses the same three cases. For example, index 1 enables StopIP, and
        /// index 2 then disables it again.
        /// </summary>
        private void ComboBox_CANET410Chan3Group4TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group4Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group4StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group4Port.Enabled=false;  
                    textBox_CANET410Chan3Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group4Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group4StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group4Port.Enabled=true;  
                    textBox_CANET410Chan3Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group4Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan3Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group4Port.Enabled=true;  
                    textBox_CANET410Chan3Group4sPort.Enabled=true;    
                }
                    
        }
        
        /// <summary>
        /// Channel 3, group 5 follows the same rule. In this rule, Port is enabled for both index 1
        /// and index 2 and disabled only for index 0.
        /// </summary>
        private void ComboBox_CANET410Chan3Group5TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group5Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group5StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group5Port.Enabled=false;  
                    textBox_CANET410Chan3Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group5Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group5StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group5Port.Enabled=true;  
                    textBox_CANET410Chan3Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group5Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan3Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group5Port.Enabled=true;  
                    textBox_CANET410Chan3Group5sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 3, group 6 closes the channel 3 handlers with the same mapping. StartIP is
        /// enabled for both nonzero indexes.
        /// </summary>
        private void ComboBox_CANET410Chan3Group6TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan3Group6Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan3Group6StartIP.Enabled=false;  
                    textBox_CANET410Chan3Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group6Port.Enabled=false;  
                    textBox_CANET410Chan3Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group6Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan3Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group6StopIP.Enabled=true;  
                    textBox_CANET410Chan3Group6Port.Enabled=true;  
                    textBox_CANET410Chan3Group6sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan3Group6Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan3Group6StartIP.Enabled=true;  
                    textBox_CANET410Chan3Group6StopIP.Enabled=false;  
                    textBox_CANET410Chan3Group6Port.Enabled=true;  
                    textBox_CANET410Chan3Group6sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 4, group 1 starts the channel 4 handlers and uses the same rule. Index 0
        /// disables all four boxes, index 1 disables only sPort, and index 2 disables only StopIP.
        /// </summary>
        private void ComboBox_CANET410Chan4Group1TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan4Group1Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan4Group1StartIP.Enabled=false;  
                    textBox_CANET410Chan4Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group1Port.Enabled=false;  
                    textBox_CANET410Chan4Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group1Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan4Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group1StopIP.Enabled=true;  
                    textBox_CANET410Chan4Group1Port.Enabled=true;  
                    textBox_CANET410Chan4Group1sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group1Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan4Group1StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group1StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group1Port.Enabled=true;  
                    textBox_CANET410Chan4Group1sPort.Enabled=true;   
                }
                    
        }
        
        /// <summary>
        /// Channel 4, group 2 follows the same mapping. Indexes outside 0 to 2 leave the boxes
        /// unchanged.
        /// </summary>
        private void ComboBox_CANET410Chan4Group2TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan4Group2Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan4Group2StartIP.Enabled=false;  
                    textBox_CANET410Chan4Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group2Port.Enabled=false;  
                    textBox_CANET410Chan4Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group2Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan4Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group2StopIP.Enabled=true;  
                    textBox_CANET410Chan4Group2Port.Enabled=true;  
                    textBox_CANET410Chan4Group2sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group2Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan4Group2StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group2StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group2Port.Enabled=true;  
                    textBox_CANET410Chan4Group2sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 4, group 3 follows the shared three-way rule and changes only this group's
        /// StartIP, StopIP, Port and sPort boxes.
        /// </summary>
        private void ComboBox_CANET410Chan4Group3TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan4Group3Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan4Group3StartIP.Enabled=false;  
                    textBox_CANET410Chan4Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group3Port.Enabled=false;  
                    textBox_CANET410Chan4Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group3Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan4Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group3StopIP.Enabled=true;  
                    textBox_CANET410Chan4Group3Port.Enabled=true;  
                    textBox_CANET410Chan4Group3sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group3Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan4Group3StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group3StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group3Port.Enabled=true;  
                    textBox_CANET410Chan4Group3sPort.Enabled=true;  
                }
                    
        }
        
        /// <summary>
        /// Channel 4, group 4 uses the same rule. With index 2, the sPort box is enabled and the
        /// StopIP box is disabled.
        /// </summary>
        private void ComboBox_CANET410Chan4Group4TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan4Group4Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan4Group4StartIP.Enabled=false;  
                    textBox_CANET410Chan4Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group4Port.Enabled=false;  
                    textBox_CANET410Chan4Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group4Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan4Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group4StopIP.Enabled=true;  
                    textBox_CANET410Chan4Group4Port.Enabled=true;  
                    textBox_CANET410Chan4Group4sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group4Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan4Group4StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group4StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group4Port.Enabled=true;  
                    textBox_CANET410Chan4Group4sPort.Enabled=true;    
                }
                    
        }
        
        /// <summary>
        /// Channel 4, group 5 is the last handler here and follows the same three cases. Index 0
        /// disables all four boxes, index 1 enables all of them except sPort, and index 2 enables
        /// all of them except StopIP.
        /// </summary>
        private void ComboBox_CANET410Chan4Group5TypeSelectedIndexChanged(object sender, EventArgs e)
        {
                if(comboBox_CANET410Chan4Group5Type.SelectedIndex==0)
                {
                    textBox_CANET410Chan4Group5StartIP.Enabled=false;  
                    textBox_CANET410Chan4Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group5Port.Enabled=false;  
                    textBox_CANET410Chan4Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group5Type.SelectedIndex==1)
                {
                    textBox_CANET410Chan4Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group5StopIP.Enabled=true;  
                    textBox_CANET410Chan4Group5Port.Enabled=true;  
                    textBox_CANET410Chan4Group5sPort.Enabled=false;  
                }
                else if(comboBox_CANET410Chan4Group5Type.SelectedIndex==2)
                {
                    textBox_CANET410Chan4Group5StartIP.Enabled=true;  
                    textBox_CANET410Chan4Group5StopIP.Enabled=false;  
                    textBox_CANET410Chan4Group5Port.Enabled=true;  
                    textBox_CANET410Chan4Group5sPort.Enabled=true;  
                }
        }
    }
}
