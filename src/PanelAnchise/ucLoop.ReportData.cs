/*
 * Reads one loop's device table from _Ram_Globale, reached through the entries of _A, and turns it
 * into rows of one wide report table. It makes three passes over addresses 0 to 240. The first
 * pass only sorts devices into counts. The second lays out the main line in 16-slot rows, and the
 * third writes branch rows whose captions carry letters handed out earlier. The helper methods
 * named trova… and this method share class members such as Figli, Figli0XFF, primoGrado,
 * figliPrimoGrado and FigliDiFigli, so each list is read right after the call that refills it.
 * Letters pass through list and dictionary, which ties each branch row to its parent's marker and
 * makes the order of the passes matter.
 */
using MetroFramework;
using MetroFramework.Controls;
using NLog;
using PanelAnchise.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace PanelAnchise { 
	public partial class ucLoop : System.Windows.Forms.UserControl {
        /// <summary>
        /// Builds the report DataSet for the loop chosen by _A: one table "dt" of 176 columns,
        /// which is 16 device slots of 11 fields each. Each DataRow is one printed row of up to 16
        /// devices. The main line comes first, then four blank separator rows, then rows for the
        /// branches. Any exception is logged and whatever was built so far is returned, so a caller
        /// can get a partly filled or empty table and no exception.
        /// </summary>
        public DataSet DataSource1()
        {
            // Created before the try block, so the return at the end has an object to hand back
            // even when the first conversion throws and no table has been added.
            DataSet ds = new DataSet();
            // Node and loop indexes are kept as bytes because the range check below relies on byte
            // conversion.
            byte currentNode = 0;
            // startLoop is more than a loop bound. Every Father lookup and every trova… call below
            // passes it, so it picks the loop whose parent links are followed.
            byte startLoop = 0;
            // labelsNodes is read only as the exclusive end of the outer j1 loop.
            byte labelsNodes = 0;
            // labelsLoops, like labelsNodes, is read only as a loop bound and never to index the
            // device table.
            byte labelsLoops = 0;
            try
            {
                // _A[3] is used as the node index and _A[4] as the loop index. Both must fit in a
                // byte, or Convert.ToByte throws and the method returns an empty DataSet through
                // the catch.
                currentNode = Convert.ToByte(_A[3]);
                // startLoop comes from _A[4], while the table accesses also use _A[0], _A[1] and
                // _A[3] directly, so all four entries steer the same build.
                startLoop = Convert.ToByte(_A[4]);
                // These are exclusive upper bounds, so each loop below runs exactly once, for
                // currentNode and startLoop. If _A[3] or _A[4] is 255, adding 1 gives 256,
                // Convert.ToByte overflows, and the catch returns the DataSet before the table
                // exists.
                labelsNodes = Convert.ToByte(currentNode + 1);
                // Worked example: with startLoop 2, labelsLoops becomes 3 and the j2 loop visits
                // only 2. With currentNode 0, labelsNodes becomes 1 and j1 visits only 0.
                labelsLoops = Convert.ToByte(startLoop + 1);
                // Every later access goes through Tables[0], so this must stay the first and only
                // table added.
                ds.Tables.Add("dt");
                // Slot layout, repeated 16 times: field 0 Label, 1 Tipo, 2 serialNumber, 3
                // Indirizzo, 4 Image, 5 SideLabel, 6 char, 7 frecciaD, 8 rigaInfo, 9 branchInfo,
                // 10 frecciaS. Writes use "slot base + field offset", so the order of these eleven
                // columns per slot must not change.
                DataColumn dc = new DataColumn("Label_1", System.Type.GetType("System.String"));
                // Tipo_1 is field 1 and can receive a localized caption, the fixed main-line text,
                // a "0" placeholder, an empty string or a bracketed letter, depending on which
                // pass and which case writes it last.
                DataColumn dc2 = new DataColumn("Tipo_1", System.Type.GetType("System.String"));
                // serialNumber_1 is field 2. Main-line and chained devices fill it only for loop
                // type 4, while both kinds of branch row fill it for every loop type.
                DataColumn dc3 = new DataColumn("serialNumber_1", System.Type.GetType("System.String"));
                // Indirizzo_1 is field 3 and gets the device address as three digits, so address
                // 40 reads "040".
                DataColumn dc4 = new DataColumn("Indirizzo_1", System.Type.GetType("System.String"));
                // Image columns hold PNG-style encoded bytes from ImageConverter, not Bitmap
                // objects, so the report side has to decode them.
                DataColumn dc5 = new DataColumn("Image_1", typeof(byte[]));
                // SideLabel_1 is field 5. It stays null for main-line and chained devices and
                // holds the father's address in branch rows, for example "012" when Father is 12.
                DataColumn dc6 = new DataColumn("SideLabel_1", System.Type.GetType("System.String"));
                // char_1 is field 6. It is an empty string unless the device turns out to be a
                // branch point, in which case it gets its letter in brackets, such as "(A)".
                DataColumn dc7 = new DataColumn("char_1", System.Type.GetType("System.String"));
                // frecciaD is typed byte[] in every slot, as it holds the arrow picture's bytes.
                DataColumn dc8 = new DataColumn("frecciaD_1", typeof(byte[]));
                DataColumn dc9 = new DataColumn("rigaInfo_1", System.Type.GetType("System.String"));
                // branchInfo_1 is field 9 and carries the run of underscores that draws a
                // horizontal link. A main-line device gets 20 underscores on right-to-left rows
                // and a single space otherwise, and every other placement gets 21.
                DataColumn dc10 = new DataColumn("branchInfo_1", System.Type.GetType("System.String"));
                // frecciaS_1 is field 10, the last of slot 1, so slot 2 begins at column index 11.
                DataColumn dc11 = new DataColumn("frecciaS_1", System.Type.GetType("System.String"));

                // Slot 2 covers column indexes 11 to 21, dc12 through dc22, and each variable dcN
                // lands at index N minus 1. The main line reaches this slot at count 1 on a
                // left-to-right row and at count 14 on a right-to-left row.
                DataColumn dc12 = new DataColumn("Label_2", System.Type.GetType("System.String"));
                DataColumn dc13 = new DataColumn("Tipo_2", System.Type.GetType("System.String"));
                DataColumn dc14 = new DataColumn("serialNumber_2", System.Type.GetType("System.String"));
                DataColumn dc15 = new DataColumn("Indirizzo_2", System.Type.GetType("System.String"));
                DataColumn dc16 = new DataColumn("Image_2", typeof(byte[]));
                DataColumn dc17 = new DataColumn("SideLabel_2", System.Type.GetType("System.String"));
                DataColumn dc18 = new DataColumn("char_2", System.Type.GetType("System.String"));
                DataColumn dc19 = new DataColumn("frecciaD_2", typeof(byte[]));
                DataColumn dc20 = new DataColumn("rigaInfo_2", System.Type.GetType("System.String"));
                DataColumn dc21 = new DataColumn("branchInfo_2", System.Type.GetType("System.String"));
                DataColumn dc22 = new DataColumn("frecciaS_2", System.Type.GetType("System.String"));

                // Slot 3 spans indexes 22 to 32. A left-to-right row fills it at count 2 and a
                // right-to-left row at count 13, because (15 - 13) * 11 = 22.
                DataColumn dc23 = new DataColumn("Label_3", System.Type.GetType("System.String"));
                DataColumn dc24 = new DataColumn("Tipo_3", System.Type.GetType("System.String"));
                DataColumn dc25 = new DataColumn("serialNumber_3", System.Type.GetType("System.String"));
                DataColumn dc26 = new DataColumn("Indirizzo_3", System.Type.GetType("System.String"));
                DataColumn dc27 = new DataColumn("Image_3", typeof(byte[]));
                DataColumn dc28 = new DataColumn("SideLabel_3", System.Type.GetType("System.String"));
                DataColumn dc29 = new DataColumn("char_3", System.Type.GetType("System.String"));
                DataColumn dc30 = new DataColumn("frecciaD_3", typeof(byte[]));
                DataColumn dc31 = new DataColumn("rigaInfo_3", System.Type.GetType("System.String"));
                DataColumn dc32 = new DataColumn("branchInfo_3", System.Type.GetType("System.String"));
                DataColumn dc33 = new DataColumn("frecciaS_3", System.Type.GetType("System.String"));

                // Slot 4 spans indexes 33 to 43. Its Image column dc38 sits at index 37, which is
                // 33 + 4, the offset that the icon writes use.
                DataColumn dc34 = new DataColumn("Label_4", System.Type.GetType("System.String"));
                DataColumn dc35 = new DataColumn("Tipo_4", System.Type.GetType("System.String"));
                DataColumn dc36 = new DataColumn("serialNumber_4", System.Type.GetType("System.String"));
                DataColumn dc37 = new DataColumn("Indirizzo_4", System.Type.GetType("System.String"));
                DataColumn dc38 = new DataColumn("Image_4", typeof(byte[]));
                DataColumn dc39 = new DataColumn("SideLabel_4", System.Type.GetType("System.String"));
                DataColumn dc40 = new DataColumn("char_4", System.Type.GetType("System.String"));
                DataColumn dc41 = new DataColumn("frecciaD_4", typeof(byte[]));
                DataColumn dc42 = new DataColumn("rigaInfo_4", System.Type.GetType("System.String"));
                DataColumn dc43 = new DataColumn("branchInfo_4", System.Type.GetType("System.String"));
                DataColumn dc44 = new DataColumn("frecciaS_4", System.Type.GetType("System.String"));

                // Slot 5 spans indexes 44 to 54. In the branch rows built from Figli, the fifth
                // entry of each block of 16 goes here, since i % 16 = 4 gives base 44.
                DataColumn dc45 = new DataColumn("Label_5", System.Type.GetType("System.String"));
                DataColumn dc46 = new DataColumn("Tipo_5", System.Type.GetType("System.String"));
                DataColumn dc47 = new DataColumn("serialNumber_5", System.Type.GetType("System.String"));
                DataColumn dc48 = new DataColumn("Indirizzo_5", System.Type.GetType("System.String"));
                DataColumn dc49 = new DataColumn("Image_5", typeof(byte[]));
                DataColumn dc50 = new DataColumn("SideLabel_5", System.Type.GetType("System.String"));
                DataColumn dc51 = new DataColumn("char_5", System.Type.GetType("System.String"));
                DataColumn dc52 = new DataColumn("frecciaD_5", typeof(byte[]));
                DataColumn dc53 = new DataColumn("rigaInfo_5", System.Type.GetType("System.String"));
                DataColumn dc54 = new DataColumn("branchInfo_5", System.Type.GetType("System.String"));
                DataColumn dc55 = new DataColumn("frecciaS_5", System.Type.GetType("System.String"));

                // Slot 6 spans indexes 55 to 65 and is filled at count 5 left to right or at count
                // 10 right to left.
                DataColumn dc56 = new DataColumn("Label_6", System.Type.GetType("System.String"));
                DataColumn dc57 = new DataColumn("Tipo_6", System.Type.GetType("System.String"));
                DataColumn dc58 = new DataColumn("serialNumber_6", System.Type.GetType("System.String"));
                DataColumn dc59 = new DataColumn("Indirizzo_6", System.Type.GetType("System.String"));
                DataColumn dc60 = new DataColumn("Image_6", typeof(byte[]));
                DataColumn dc61 = new DataColumn("SideLabel_6", System.Type.GetType("System.String"));
                DataColumn dc62 = new DataColumn("char_6", System.Type.GetType("System.String"));
                DataColumn dc63 = new DataColumn("frecciaD_6", typeof(byte[]));
                DataColumn dc64 = new DataColumn("rigaInfo_6", System.Type.GetType("System.String"));
                DataColumn dc65 = new DataColumn("branchInfo_6", System.Type.GetType("System.String"));
                DataColumn dc66 = new DataColumn("frecciaS_6", System.Type.GetType("System.String"));

                // Slot 7 spans indexes 66 to 76. Its char column dc73 is at index 72 = 66 + 6,
                // where a branch letter such as "(C)" is written.
                DataColumn dc67 = new DataColumn("Label_7", System.Type.GetType("System.String"));
                DataColumn dc68 = new DataColumn("Tipo_7", System.Type.GetType("System.String"));
                DataColumn dc69 = new DataColumn("serialNumber_7", System.Type.GetType("System.String"));
                DataColumn dc70 = new DataColumn("Indirizzo_7", System.Type.GetType("System.String"));
                DataColumn dc71 = new DataColumn("Image_7", typeof(byte[]));
                DataColumn dc72 = new DataColumn("SideLabel_7", System.Type.GetType("System.String"));
                DataColumn dc73 = new DataColumn("char_7", System.Type.GetType("System.String"));
                DataColumn dc74 = new DataColumn("frecciaD_7", typeof(byte[]));
                DataColumn dc75 = new DataColumn("rigaInfo_7", System.Type.GetType("System.String"));
                DataColumn dc76 = new DataColumn("branchInfo_7", System.Type.GetType("System.String"));
                DataColumn dc77 = new DataColumn("frecciaS_7", System.Type.GetType("System.String"));

                // Slot 8 spans indexes 77 to 87 and closes the left half of a row. It is filled at
                // count 7 left to right or at count 8 right to left.
                DataColumn dc78 = new DataColumn("Label_8", System.Type.GetType("System.String"));
                DataColumn dc79 = new DataColumn("Tipo_8", System.Type.GetType("System.String"));
                DataColumn dc80 = new DataColumn("serialNumber_8", System.Type.GetType("System.String"));
                DataColumn dc81 = new DataColumn("Indirizzo_8", System.Type.GetType("System.String"));
                DataColumn dc82 = new DataColumn("Image_8", typeof(byte[]));
                DataColumn dc83 = new DataColumn("SideLabel_8", System.Type.GetType("System.String"));
                DataColumn dc84 = new DataColumn("char_8", System.Type.GetType("System.String"));
                DataColumn dc85 = new DataColumn("frecciaD_8", typeof(byte[]));
                DataColumn dc86 = new DataColumn("rigaInfo_8", System.Type.GetType("System.String"));
                DataColumn dc87 = new DataColumn("branchInfo_8", System.Type.GetType("System.String"));
                DataColumn dc88 = new DataColumn("frecciaS_8", System.Type.GetType("System.String"));

                // Slot 9 spans indexes 88 to 98 and opens the right half. It is filled at count 8
                // left to right or at count 7 right to left.
                DataColumn dc89 = new DataColumn("Label_9", System.Type.GetType("System.String"));
                DataColumn dc90 = new DataColumn("Tipo_9", System.Type.GetType("System.String"));
                DataColumn dc91 = new DataColumn("serialNumber_9", System.Type.GetType("System.String"));
                DataColumn dc92 = new DataColumn("Indirizzo_9", System.Type.GetType("System.String"));
                DataColumn dc93 = new DataColumn("Image_9", typeof(byte[]));
                DataColumn dc94 = new DataColumn("SideLabel_9", System.Type.GetType("System.String"));
                DataColumn dc95 = new DataColumn("char_9", System.Type.GetType("System.String"));
                DataColumn dc96 = new DataColumn("frecciaD_9", typeof(byte[]));
                DataColumn dc97 = new DataColumn("rigaInfo_9", System.Type.GetType("System.String"));
                DataColumn dc98 = new DataColumn("branchInfo_9", System.Type.GetType("System.String"));
                DataColumn dc99 = new DataColumn("frecciaS_9", System.Type.GetType("System.String"));

                // Slot 10 spans indexes 99 to 109. Its SideLabel column dc105 is at index 104,
                // offset 5 from the slot base.
                DataColumn dc100 = new DataColumn("Label_10", System.Type.GetType("System.String"));
                DataColumn dc101 = new DataColumn("Tipo_10", System.Type.GetType("System.String"));
                DataColumn dc102 = new DataColumn("serialNumber_10", System.Type.GetType("System.String"));
                DataColumn dc103 = new DataColumn("Indirizzo_10", System.Type.GetType("System.String"));
                DataColumn dc104 = new DataColumn("Image_10", typeof(byte[]));
                DataColumn dc105 = new DataColumn("SideLabel_10", System.Type.GetType("System.String"));
                DataColumn dc106 = new DataColumn("char_10", System.Type.GetType("System.String"));
                DataColumn dc107 = new DataColumn("frecciaD_10", typeof(byte[]));
                DataColumn dc108 = new DataColumn("rigaInfo_10", System.Type.GetType("System.String"));
                DataColumn dc109 = new DataColumn("branchInfo_10", System.Type.GetType("System.String"));
                DataColumn dc110 = new DataColumn("frecciaS_10", System.Type.GetType("System.String"));

                // Slot 11 spans indexes 110 to 120 and is filled at count 10 left to right or at
                // count 5 right to left, since (15 - 5) * 11 = 110.
                DataColumn dc111 = new DataColumn("Label_11", System.Type.GetType("System.String"));
                DataColumn dc112 = new DataColumn("Tipo_11", System.Type.GetType("System.String"));
                DataColumn dc113 = new DataColumn("serialNumber_11", System.Type.GetType("System.String"));
                DataColumn dc114 = new DataColumn("Indirizzo_11", System.Type.GetType("System.String"));
                DataColumn dc115 = new DataColumn("Image_11", typeof(byte[]));
                DataColumn dc116 = new DataColumn("SideLabel_11", System.Type.GetType("System.String"));
                DataColumn dc117 = new DataColumn("char_11", System.Type.GetType("System.String"));
                DataColumn dc118 = new DataColumn("frecciaD_11", typeof(byte[]));
                DataColumn dc119 = new DataColumn("rigaInfo_11", System.Type.GetType("System.String"));
                DataColumn dc120 = new DataColumn("branchInfo_11", System.Type.GetType("System.String"));
                DataColumn dc121 = new DataColumn("frecciaS_11", System.Type.GetType("System.String"));

                // Slot 12 spans indexes 121 to 131. Its Indirizzo column dc125 is at index 124,
                // where the three-digit address goes.
                DataColumn dc122 = new DataColumn("Label_12", System.Type.GetType("System.String"));
                DataColumn dc123 = new DataColumn("Tipo_12", System.Type.GetType("System.String"));
                DataColumn dc124 = new DataColumn("serialNumber_12", System.Type.GetType("System.String"));
                DataColumn dc125 = new DataColumn("Indirizzo_12", System.Type.GetType("System.String"));
                DataColumn dc126 = new DataColumn("Image_12", typeof(byte[]));
                DataColumn dc127 = new DataColumn("SideLabel_12", System.Type.GetType("System.String"));
                DataColumn dc128 = new DataColumn("char_12", System.Type.GetType("System.String"));
                DataColumn dc129 = new DataColumn("frecciaD_12", typeof(byte[]));
                DataColumn dc130 = new DataColumn("rigaInfo_12", System.Type.GetType("System.String"));
                DataColumn dc131 = new DataColumn("branchInfo_12", System.Type.GetType("System.String"));
                DataColumn dc132 = new DataColumn("frecciaS_12", System.Type.GetType("System.String"));

                // Slot 13 spans indexes 132 to 142 and is filled at count 12 left to right or at
                // count 3 right to left.
                DataColumn dc133 = new DataColumn("Label_13", System.Type.GetType("System.String"));
                DataColumn dc134 = new DataColumn("Tipo_13", System.Type.GetType("System.String"));
                DataColumn dc135 = new DataColumn("serialNumber_13", System.Type.GetType("System.String"));
                DataColumn dc136 = new DataColumn("Indirizzo_13", System.Type.GetType("System.String"));
                DataColumn dc137 = new DataColumn("Image_13", typeof(byte[]));
                DataColumn dc138 = new DataColumn("SideLabel_13", System.Type.GetType("System.String"));
                DataColumn dc139 = new DataColumn("char_13", System.Type.GetType("System.String"));
                DataColumn dc140 = new DataColumn("frecciaD_13", typeof(byte[]));
                DataColumn dc141 = new DataColumn("rigaInfo_13", System.Type.GetType("System.String"));
                DataColumn dc142 = new DataColumn("branchInfo_13", System.Type.GetType("System.String"));
                DataColumn dc143 = new DataColumn("frecciaS_13", System.Type.GetType("System.String"));

                // Slot 14 spans indexes 143 to 153. Count 13 on a left-to-right row and count 2 on
                // a right-to-left row both map here.
                DataColumn dc144 = new DataColumn("Label_14", System.Type.GetType("System.String"));
                DataColumn dc145 = new DataColumn("Tipo_14", System.Type.GetType("System.String"));
                DataColumn dc146 = new DataColumn("serialNumber_14", System.Type.GetType("System.String"));
                DataColumn dc147 = new DataColumn("Indirizzo_14", System.Type.GetType("System.String"));
                DataColumn dc148 = new DataColumn("Image_14", typeof(byte[]));
                DataColumn dc149 = new DataColumn("SideLabel_14", System.Type.GetType("System.String"));
                DataColumn dc150 = new DataColumn("char_14", System.Type.GetType("System.String"));
                DataColumn dc151 = new DataColumn("frecciaD_14", typeof(byte[]));
                DataColumn dc152 = new DataColumn("rigaInfo_14", System.Type.GetType("System.String"));
                DataColumn dc153 = new DataColumn("branchInfo_14", System.Type.GetType("System.String"));
                DataColumn dc154 = new DataColumn("frecciaS_14", System.Type.GetType("System.String"));

                // Slot 15 spans indexes 154 to 164. Its frecciaD column dc162 is at index 161,
                // offset 7.
                DataColumn dc155 = new DataColumn("Label_15", System.Type.GetType("System.String"));
                DataColumn dc156 = new DataColumn("Tipo_15", System.Type.GetType("System.String"));
                DataColumn dc157 = new DataColumn("serialNumber_15", System.Type.GetType("System.String"));
                DataColumn dc158 = new DataColumn("Indirizzo_15", System.Type.GetType("System.String"));
                DataColumn dc159 = new DataColumn("Image_15", typeof(byte[]));
                DataColumn dc160 = new DataColumn("SideLabel_15", System.Type.GetType("System.String"));
                DataColumn dc161 = new DataColumn("char_15", System.Type.GetType("System.String"));
                DataColumn dc162 = new DataColumn("frecciaD_15", typeof(byte[]));
                DataColumn dc163 = new DataColumn("rigaInfo_15", System.Type.GetType("System.String"));
                DataColumn dc164 = new DataColumn("branchInfo_15", System.Type.GetType("System.String"));
                DataColumn dc165 = new DataColumn("frecciaS_15", System.Type.GetType("System.String"));

                // Slot 16 spans indexes 165 to 175, the last columns. It is filled at count 15 on
                // a left-to-right row and at count 0 on a right-to-left row, so a right-to-left
                // row begins at this end.
                DataColumn dc166 = new DataColumn("Label_16", System.Type.GetType("System.String"));
                DataColumn dc167 = new DataColumn("Tipo_16", System.Type.GetType("System.String"));
                DataColumn dc168 = new DataColumn("serialNumber_16", System.Type.GetType("System.String"));
                DataColumn dc169 = new DataColumn("Indirizzo_16", System.Type.GetType("System.String"));
                DataColumn dc170 = new DataColumn("Image_16", typeof(byte[]));
                DataColumn dc171 = new DataColumn("SideLabel_16", System.Type.GetType("System.String"));
                DataColumn dc172 = new DataColumn("char_16", System.Type.GetType("System.String"));
                DataColumn dc173 = new DataColumn("frecciaD_16", typeof(byte[]));
                DataColumn dc174 = new DataColumn("rigaInfo_16", System.Type.GetType("System.String"));
                DataColumn dc175 = new DataColumn("branchInfo_16", System.Type.GetType("System.String"));
                // In slot 16, frecciaS is typed byte[]. In slots 1 to 15 the same field is typed
                // string. Column types decide which objects DataRow accepts at each index.
                DataColumn dc176 = new DataColumn("frecciaS_16", typeof(byte[]));

                // Columns are added in creation order, which makes column index = slot * 11 +
                // field. The row-building code depends on this order, not on column names.
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc2);
                ds.Tables[0].Columns.Add(dc3);
                ds.Tables[0].Columns.Add(dc4);
                // dc5 lands at index 4, the Image field of slot 1, which is why every icon write
                // adds 4 to the slot base.
                ds.Tables[0].Columns.Add(dc5);
                ds.Tables[0].Columns.Add(dc6);
                ds.Tables[0].Columns.Add(dc7);
                ds.Tables[0].Columns.Add(dc8);
                ds.Tables[0].Columns.Add(dc9);
                ds.Tables[0].Columns.Add(dc10);
                ds.Tables[0].Columns.Add(dc11);
                ds.Tables[0].Columns.Add(dc12);
                ds.Tables[0].Columns.Add(dc13);
                ds.Tables[0].Columns.Add(dc14);
                ds.Tables[0].Columns.Add(dc15);
                ds.Tables[0].Columns.Add(dc16);
                ds.Tables[0].Columns.Add(dc17);
                ds.Tables[0].Columns.Add(dc18);
                ds.Tables[0].Columns.Add(dc19);
                ds.Tables[0].Columns.Add(dc20);
                ds.Tables[0].Columns.Add(dc21);
                ds.Tables[0].Columns.Add(dc22);
                ds.Tables[0].Columns.Add(dc23);
                ds.Tables[0].Columns.Add(dc24);
                ds.Tables[0].Columns.Add(dc25);
                ds.Tables[0].Columns.Add(dc26);
                ds.Tables[0].Columns.Add(dc27);
                ds.Tables[0].Columns.Add(dc28);
                ds.Tables[0].Columns.Add(dc29);
                ds.Tables[0].Columns.Add(dc30);
                ds.Tables[0].Columns.Add(dc31);
                ds.Tables[0].Columns.Add(dc32);
                ds.Tables[0].Columns.Add(dc33);
                ds.Tables[0].Columns.Add(dc34);
                ds.Tables[0].Columns.Add(dc35);
                ds.Tables[0].Columns.Add(dc36);
                ds.Tables[0].Columns.Add(dc37);
                ds.Tables[0].Columns.Add(dc38);
                ds.Tables[0].Columns.Add(dc39);
                ds.Tables[0].Columns.Add(dc40);
                ds.Tables[0].Columns.Add(dc41);
                ds.Tables[0].Columns.Add(dc42);
                ds.Tables[0].Columns.Add(dc43);
                ds.Tables[0].Columns.Add(dc44);
                ds.Tables[0].Columns.Add(dc45);
                ds.Tables[0].Columns.Add(dc46);
                ds.Tables[0].Columns.Add(dc47);
                ds.Tables[0].Columns.Add(dc48);
                ds.Tables[0].Columns.Add(dc49);
                ds.Tables[0].Columns.Add(dc50);
                ds.Tables[0].Columns.Add(dc51);
                ds.Tables[0].Columns.Add(dc52);
                ds.Tables[0].Columns.Add(dc53);
                ds.Tables[0].Columns.Add(dc54);
                ds.Tables[0].Columns.Add(dc55);
                ds.Tables[0].Columns.Add(dc56);
                ds.Tables[0].Columns.Add(dc57);
                ds.Tables[0].Columns.Add(dc58);
                ds.Tables[0].Columns.Add(dc59);
                ds.Tables[0].Columns.Add(dc60);
                ds.Tables[0].Columns.Add(dc61);
                ds.Tables[0].Columns.Add(dc62);
                ds.Tables[0].Columns.Add(dc63);
                ds.Tables[0].Columns.Add(dc64);
                ds.Tables[0].Columns.Add(dc65);
                ds.Tables[0].Columns.Add(dc66);
                ds.Tables[0].Columns.Add(dc67);
                ds.Tables[0].Columns.Add(dc68);
                ds.Tables[0].Columns.Add(dc69);
                ds.Tables[0].Columns.Add(dc70);
                ds.Tables[0].Columns.Add(dc71);
                ds.Tables[0].Columns.Add(dc72);
                ds.Tables[0].Columns.Add(dc73);
                ds.Tables[0].Columns.Add(dc74);
                ds.Tables[0].Columns.Add(dc75);
                ds.Tables[0].Columns.Add(dc76);
                ds.Tables[0].Columns.Add(dc77);
                ds.Tables[0].Columns.Add(dc78);
                ds.Tables[0].Columns.Add(dc79);
                ds.Tables[0].Columns.Add(dc80);
                ds.Tables[0].Columns.Add(dc81);
                ds.Tables[0].Columns.Add(dc82);
                ds.Tables[0].Columns.Add(dc83);
                ds.Tables[0].Columns.Add(dc84);
                ds.Tables[0].Columns.Add(dc85);
                ds.Tables[0].Columns.Add(dc86);
                ds.Tables[0].Columns.Add(dc87);
                ds.Tables[0].Columns.Add(dc88);
                ds.Tables[0].Columns.Add(dc89);
                ds.Tables[0].Columns.Add(dc90);
                ds.Tables[0].Columns.Add(dc91);
                ds.Tables[0].Columns.Add(dc92);
                ds.Tables[0].Columns.Add(dc93);
                ds.Tables[0].Columns.Add(dc94);
                ds.Tables[0].Columns.Add(dc95);
                ds.Tables[0].Columns.Add(dc96);
                ds.Tables[0].Columns.Add(dc97);
                ds.Tables[0].Columns.Add(dc98);
                ds.Tables[0].Columns.Add(dc99);
                ds.Tables[0].Columns.Add(dc100);
                ds.Tables[0].Columns.Add(dc101);
                ds.Tables[0].Columns.Add(dc102);
                ds.Tables[0].Columns.Add(dc103);
                ds.Tables[0].Columns.Add(dc104);
                ds.Tables[0].Columns.Add(dc105);
                ds.Tables[0].Columns.Add(dc106);
                ds.Tables[0].Columns.Add(dc107);
                ds.Tables[0].Columns.Add(dc108);
                ds.Tables[0].Columns.Add(dc109);
                ds.Tables[0].Columns.Add(dc110);
                ds.Tables[0].Columns.Add(dc111);
                ds.Tables[0].Columns.Add(dc112);
                ds.Tables[0].Columns.Add(dc113);
                ds.Tables[0].Columns.Add(dc114);
                ds.Tables[0].Columns.Add(dc115);
                ds.Tables[0].Columns.Add(dc116);
                ds.Tables[0].Columns.Add(dc117);
                ds.Tables[0].Columns.Add(dc118);
                ds.Tables[0].Columns.Add(dc119);
                ds.Tables[0].Columns.Add(dc120);
                ds.Tables[0].Columns.Add(dc121);
                ds.Tables[0].Columns.Add(dc122);
                ds.Tables[0].Columns.Add(dc123);
                ds.Tables[0].Columns.Add(dc124);
                ds.Tables[0].Columns.Add(dc125);
                ds.Tables[0].Columns.Add(dc126);
                ds.Tables[0].Columns.Add(dc127);
                ds.Tables[0].Columns.Add(dc128);
                ds.Tables[0].Columns.Add(dc129);
                ds.Tables[0].Columns.Add(dc130);
                ds.Tables[0].Columns.Add(dc131);
                ds.Tables[0].Columns.Add(dc132);
                ds.Tables[0].Columns.Add(dc133);
                ds.Tables[0].Columns.Add(dc134);
                ds.Tables[0].Columns.Add(dc135);
                ds.Tables[0].Columns.Add(dc136);
                ds.Tables[0].Columns.Add(dc137);
                ds.Tables[0].Columns.Add(dc138);
                ds.Tables[0].Columns.Add(dc139);
                ds.Tables[0].Columns.Add(dc140);
                ds.Tables[0].Columns.Add(dc141);
                ds.Tables[0].Columns.Add(dc142);
                ds.Tables[0].Columns.Add(dc143);
                ds.Tables[0].Columns.Add(dc144);
                ds.Tables[0].Columns.Add(dc145);
                ds.Tables[0].Columns.Add(dc146);
                ds.Tables[0].Columns.Add(dc147);
                ds.Tables[0].Columns.Add(dc148);
                ds.Tables[0].Columns.Add(dc149);
                ds.Tables[0].Columns.Add(dc150);
                ds.Tables[0].Columns.Add(dc151);
                ds.Tables[0].Columns.Add(dc152);
                ds.Tables[0].Columns.Add(dc153);
                ds.Tables[0].Columns.Add(dc154);
                ds.Tables[0].Columns.Add(dc155);
                ds.Tables[0].Columns.Add(dc156);
                ds.Tables[0].Columns.Add(dc157);
                ds.Tables[0].Columns.Add(dc158);
                ds.Tables[0].Columns.Add(dc159);
                ds.Tables[0].Columns.Add(dc160);
                ds.Tables[0].Columns.Add(dc161);
                ds.Tables[0].Columns.Add(dc162);
                ds.Tables[0].Columns.Add(dc163);
                ds.Tables[0].Columns.Add(dc164);
                ds.Tables[0].Columns.Add(dc165);
                ds.Tables[0].Columns.Add(dc166);
                ds.Tables[0].Columns.Add(dc167);
                ds.Tables[0].Columns.Add(dc168);
                ds.Tables[0].Columns.Add(dc169);
                ds.Tables[0].Columns.Add(dc170);
                ds.Tables[0].Columns.Add(dc171);
                ds.Tables[0].Columns.Add(dc172);
                ds.Tables[0].Columns.Add(dc173);
                ds.Tables[0].Columns.Add(dc174);
                ds.Tables[0].Columns.Add(dc175);
                // dc176 is the 176th and last column, at index 175. This matches objArray's length
                // and the last argument of every Rows.Add call.
                ds.Tables[0].Columns.Add(dc176);
                // Adding data    
                object[] objArray = new object[176];
                // mainCount counts devices placed in the current main-line row, 0 to 15. branchCount does the
                // same for sibling rows.
                int mainCount = 0;
                // branchCount is shared by every branch point in the third pass and goes back to 0
                // after each branch-row write, so it counts slots within one branch row, not
                // devices overall.
                int branchCount = 0;
                // mainLeftToRight and branchLeftToRight choose the direction of the current row. true fills slots left to
                // right, false fills them right to left. They flip after each full row, so
                // consecutive rows snake back and forth.
                bool mainLeftToRight = true;
                // branchLeftToRight is never set back to true in the third pass. It flips only
                // when a branch row fills up, so a later branch point can start its row right to
                // left.
                bool branchLeftToRight = true;
                // Next candidate branch letter. It only moves forward, and letters already in list
                // are skipped, so each branch point gets a distinct letter for the whole build.
                char c = 'A';
                // list holds every letter already assigned. dictionary maps a device address to
                // its letter. Later branch rows look up their parent's letter here.
                List<char> list = new List<char>();
                // Keys are device addresses 0 to 240. The indexer assignment used below does not
                // throw on a repeated key; a device given a second letter keeps only the newer
                // one.
                Dictionary<int, char> dictionary = new Dictionary<int, char>();
                // Because of the bounds above, these two loops run once each. They keep node and
                // loop as int indexes for the array accesses.
                for (int j1 = currentNode; j1 < labelsNodes; j1++)
                {
                    for (int j2 = startLoop; j2 < labelsLoops; j2++)
                    {
                        // 241 entries, one per device address 0 to 240. childCounts marks roots (255)
                        // and child counts on the branch side; branchCounts holds branch counts for
                        // root-line devices. Both default to 0, which means not enrolled or not
                        // classified.
                        int[] childCounts = new int[241];
                        // Both arrays are indexed by device address, so Device[b] and
                        // childCounts[b] refer to the same device. Their length of 241 matches the
                        // address loops, which all run from 0 to 240.
                        int[] branchCounts = new int[241];
                        // First pass: classify every enrolled device before anything is placed,
                        // because placement needs the counts for devices later in address order.
                        for (byte b = 0; b < 241; b++)
                        {
                            // Father is always read from LoopModulePrg[_A[3]].LoopPrg[startLoop],
                            // while the enrolled flag below uses [j1][j2]. These address the same
                            // loop only because the outer loops run once with j1 = _A[3] and j2 =
                            // startLoop.
                            int father = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[b].Father;
                            // Bit 4 of Flags.Enrolled decides whether an address takes part.
                            // Devices without it are skipped in every pass.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[b].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                // Father 255 marks a device attached directly to the main line.
                                if (father == 255)
                                {
                                    // The value 255 lets the later checks tell a main-line device
                                    // apart from a counted child, because child counts are stored
                                    // in this same array.
                                    childCounts[b] = 255;
                                    // trovaFigli and trovaFigli0XFF fill the shared Figli and
                                    // Figli0XFF lists. Their counts must be read right after these
                                    // calls, because the next call overwrites them.
                                    trovaFigli(b, startLoop);
                                    trovaFigli0XFF(b, startLoop);
                                    // A count of 0 is stored as 1, so "more than 1" below always
                                    // means a real split with at least two children.
                                    branchCounts[b] = Figli0XFF.Count == 0 ? 1 : Figli0XFF.Count;
                                    // Skipping the rest of the body keeps a main-line device from
                                    // also being handled as a child by the tests below.
                                    continue;
                                }
                                // Father is used as an index, so it must be in 0..240 unless it is
                                // 255. A value of 241 to 254 throws IndexOutOfRange and ends the
                                // build through the catch.
                                if (childCounts[father] != 255 && childCounts[father] 
                                	!= 0)
                                {
                                    // trovaFigli refills Figli for b, and the next line reads its
                                    // Count straight away.
                                    trovaFigli(b, startLoop);
                                    // Child of a device already classified with a count. Its own
                                    // child count is kept in childCounts, not branchCounts. This relies on the
                                    // father having a lower address than the child, since the pass
                                    // runs in address order.
                                    childCounts[b] = Figli.Count == 0 ? 1 : Figli.Count;
                                    // If Figli comes back empty, 1 is stored, so childCounts[b] is
                                    // non-zero. When the pass later reaches b's own children, they
                                    // also take this branch, which is how the count spreads down a
                                    // chain.
                                    continue;
                                }
                                // Child whose father is unclassified or a root: it is counted in
                                // branchCounts like a main-line device.
                                trovaFigli0XFF(b, startLoop);
                                // Example: father 7 is a main-line device, so childCounts[7] is
                                // 255 and b lands here; if trovaFigli0XFF finds three entries,
                                // branchCounts[b] becomes 3. A father that is not enrolled, or
                                // that has a higher address and is not yet classified, still reads
                                // 0 and also lands here.
                                branchCounts[b] = Figli0XFF.Count == 0 ? 1 : Figli0XFF.Count;
                            }
                        }
                        // Second pass: lay out the main line. Only devices marked 255 in the first
                        // pass start a row.
                        for (byte i = 0; i < 241; i = (byte)(i + 1))
                        {
                            // This is the same enrolled test as the first pass, so only devices
                            // that pass already classified can start a row.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                // byte.MaxValue is 255, the main-line marker written by the first
                                // pass.
                                if (childCounts[i] == byte.MaxValue)
                                {
                                    // father2 is read from the same _A[3]/startLoop table that the
                                    // first pass used for its father test.
                                    int father2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[i].Father;
                                    // This refills Figli0XFF for device i. The chain loop further
                                    // down walks that list after device i itself is placed.
                                    trovaFigli0XFF(i, startLoop);
                                    // Slot base for position mainCount. Left to right: mainCount * 11, so mainCount
                                    // 3 gives base 33. Right to left: the mainCount / 16 * 40 term is 0
                                    // because mainCount < 16 here, leaving (15 - mainCount) * 11, so mainCount 0
                                    // gives base 165 (slot 16) and mainCount 15 gives base 0 (slot 1).
                                    int deviceBase = (!mainLeftToRight) ? ((mainCount / 16 * 40) + ((15 - (mainCount % 16)) * 11)) : (mainCount * 11);
                                    // The first pass writes 255 only under its own father == 255
                                    // test, so for an unchanged table this test normally holds.
                                    // When it does not, nothing of i is placed, but the chain
                                    // below still is.
                                    if (father2 == byte.MaxValue)
                                    {
                                        // Label goes in field 0. Tipo gets "0" as a placeholder
                                        // until the switch replaces it by loop type.
                                        objArray[deviceBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Label;
                                        objArray[1 + deviceBase] = "0";
                                        // The loop Type selects the device-type caption. Only
                                        // types 3 and 4 also draw an icon. For other types Image
                                        // stays null.
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type)
                                        {
                                            // Caption ids depend on the loop type: 101 for type 1,
                                            // 103 for types 2 and 3, and 104 for type 4. Any other
                                            // type keeps the "0" placeholder until the caption is
                                            // overwritten further down.
                                            case 1:
                                                {
                                                    // CercaStringa looks up a localized caption. The
                                                    // device type is appended zero-padded, for example
                                                    // type 7 becomes " (007)".
                                                    objArray[1 + deviceBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    objArray[1 + deviceBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            // Case 3 repeats the caption of case 2 and adds the
                                            // icon. The caption is replaced later for main-line
                                            // devices, so only the icon from this case survives.
                                            case 3:
                                                {
                                                    objArray[1 + deviceBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                                                    // imgLST_Talmenex_H is indexed by device type minus
                                                    // 1. Type must be 1 to the image count, or the index
                                                    // throws and ends the build through the catch.
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1].Height);
                                                    // The using block disposes the Graphics before the
                                                    // bitmap is encoded, so all drawing is finished when
                                                    // ImageConverter reads the bitmap.
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        // Clearing to white before drawing flattens any
                                                        // transparency, so the stored bytes show the icon on
                                                        // a white background.
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    // ImageConverter turns the finished bitmap into an
                                                    // encoded byte array, which is the form the byte[]
                                                    // Image column accepts.
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    // Offset 4 is the Image field. Loop types 1 and 2
                                                    // never write it, so on those loops it stays null
                                                    // and becomes DBNull in the row.
                                                    objArray[4 + deviceBase] = iconBytes;
                                                    break;
                                                }
                                            // Case 4 is also the only loop type that leads to the
                                            // serial number being filled in below.
                                            case 4:
                                                {
                                                    objArray[1 + deviceBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                                                    // The bitmap takes its size from the icon picked by
                                                    // device type. With device type 2, the second image
                                                    // in the list sets both width and height.
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1].Height);
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    objArray[4 + deviceBase] = iconBytes;
                                                    break;
                                                }
                                        }
                                        // The serial number is filled only for loop type 4. For
                                        // other types field 2 is an empty string.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type == 4)
                                        {
                                            objArray[2 + deviceBase] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[i].SerialNumber.ToString(), 10, 16);
                                        }
                                        else
                                        {
                                            // This is an empty string, not null, so on loop types
                                            // other than 4 the serial column holds blank text
                                            // rather than DBNull.
                                            objArray[2 + deviceBase] = "";
                                        }
                                        // Address as three digits, for example address 5 becomes
                                        // "005".
                                        objArray[3 + deviceBase] = i.ToString("000");
                                        // This overwrites the caption chosen in the switch, so
                                        // main-line devices always show "Line O" in field 1. Icons
                                        // and other fields from the switch stay.
                                        objArray[1 + deviceBase] = "Line " + "O";
                                        // For main-line devices SideLabel stays null, which
                                        // DataRow stores as DBNull. Only the branch rows fill it.
                                        objArray[5 + deviceBase] = null;
                                        // char starts empty and is filled further down only if
                                        // device i turns out to split into more than one branch.
                                        objArray[6 + deviceBase] = "";
                                        // Image 7 of imgLoopOrder is the connecting-line graphic
                                        // used for all arrow fields here.
                                        Bitmap bitmap2 = new Bitmap(imgLoopOrder.Images[7]);
                                        // bitmap2 already holds a copy of image 7, and the
                                        // Graphics draws onto that copy.
                                        using (Graphics graphics2 = Graphics.FromImage(bitmap2))
                                        {
                                            // Clear paints the whole bitmap white and wipes the
                                            // copied picture. That is why the next line draws
                                            // image 7 a second time.
                                            graphics2.Clear(Color.White);
                                            graphics2.DrawImage(imgLoopOrder.Images[7], new System.Drawing.Point(0, 0));
                                        }
                                        ImageConverter converter2 = new ImageConverter();
                                        byte[] arrowBytes = (byte[])converter2.ConvertTo(bitmap2, typeof(byte[]));
                                        // The arrow is left out on left-to-right rows and kept on
                                        // right-to-left rows. Underscores draw the connection in
                                        // the same pattern.
                                        objArray[7 + deviceBase] = (mainLeftToRight ? null : arrowBytes);
                                        objArray[9 + deviceBase] = (mainLeftToRight ? " " : "____________________");
                                        objArray[10 + deviceBase] = (mainLeftToRight ? " " : "____________________");
                                        // A main-line device that splits into more than one branch
                                        // gets a letter. The rows for those branches show the same
                                        // letter.
                                        if (branchCounts[i] > 1)
                                        {
                                            // Skip letters already taken. c is a char, so after
                                            // 'Z' it moves on to '[' and beyond, with no wrap.
                                            while (list.Contains(c))
                                            {
                                                // Each letter handed out is added to list, so this
                                                // loop always steps c past the previous letter. The
                                                // first branch point met gets 'A' and the second
                                                // 'B', in the order the passes reach them.
                                                c++;
                                            }
                                            // c2 captures the letter before list.Add. Both the
                                            // dictionary entry and the "(X)" marker use this
                                            // value.
                                            char c2 = c;
                                            // Stored by address so branch rows can find the letter
                                            // of their parent device.
                                            dictionary[i] = c2;
                                            // This rewrites field 3 with the same three-digit text
                                            // already stored earlier for this device, so the value
                                            // does not change.
                                            objArray[3 + deviceBase] = i.ToString("000");
                                            // This field was just set to a non-null string, so the
                                            // marker is always written, for example "(A)".
                                            if ((string)objArray[3 + deviceBase] != null)
                                            {
                                                // Example: if the first branch point on the main
                                                // line is address 12, its slot shows "012" in field
                                                // 3 and "(A)" in field 6.
                                                objArray[6 + deviceBase] = "(" + c2 + ")";
                                            }
                                            // c is not advanced here. The next while loop moves it
                                            // on, because list now contains it.
                                            list.Add(c);
                                        }
                                        else
                                        {
                                            // Field 3 gets the same three-digit address as in the
                                            // branch-point path. The two paths differ only in
                                            // field 6 and in the letter bookkeeping.
                                            objArray[3 + deviceBase] = i.ToString("000");
                                        }
                                        // mainCount advances only for root devices whose own father is
                                        // 255.
                                        mainCount++;
                                    }
                                    // Devices reached through the main line and shown after it in
                                    // the same row.
                                    if (Figli0XFF.Count > 0)
                                    {
                                        for (int j0 = 0; j0 < Figli0XFF.Count; j0++)
                                        {
                                            // childOtherGen is read before the helper call
                                            // rebuilds the list, so the device placed in this turn
                                            // comes from the list as it stood at the start of the
                                            // turn.
                                            var childOtherGen = Figli0XFF[j0];
                                            // Refreshes Figli0XFF on every iteration. The list is
                                            // cut and rebuilt while the loop indexes it, so the
                                            // loop bound follows its current Count.
                                            trovaFigliDelFigli0XFF(i, startLoop);

                                            // Walk the chain. As soon as a device's father is not
                                            // the previous entry, the chain has split there. From
                                            // that point on the entries move to Figli, and only
                                            // the unbroken chain stays in Figli0XFF.
                                            for (int k0 = 1; k0 < Figli0XFF.Count; k0++)
                                            {
                                                // k0 starts at 1 so each entry can be compared with
                                                // the one before it. A list with a single entry
                                                // skips the walk.
                                                var child = Figli0XFF[k0];
                                                var parent = Figli0XFF[k0 - 1];
                                                // Example: with Figli0XFF = [12, 13, 20], the Father
                                                // of 13 is 12, so the walk goes on. The Father of 20
                                                // is not 13, so the list splits at k0 = 2.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[child].Father != parent)
                                                {
                                                    // GetRange copies the tail from k0 to the end. Figli
                                                    // is not cleared first, so these entries are
                                                    // appended to whatever Figli already holds.
                                                    Figli.AddRange(Figli0XFF.GetRange(k0, Figli0XFF.Count - k0));
                                                    // Among the moved entries, only those whose father
                                                    // is the current main-line device i stay in Figli.
                                                    Figli.RemoveAll(new Predicate<int>(element => Figli0XFF.Contains(element) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[element].Father != i));
                                                    
                                                    // The truncation has to follow the RemoveAll above,
                                                    // because that predicate tests Figli0XFF.Contains
                                                    // and needs the tail still present. Reversing the
                                                    // two lines would keep every moved entry in Figli.
                                                    Figli0XFF.RemoveRange(k0, Figli0XFF.Count - k0);
                                                    // Only the first break point found is handled in
                                                    // this walk.
                                                    break;
                                                }
                                            }
                                            // Same slot formula as above, using the updated mainCount.
                                            int chainBase = (!mainLeftToRight) ? ((mainCount / 16 * 40) + ((15 - (mainCount % 16)) * 11)) : (mainCount * 11);
                                            // Field 0 gets the chained device's label, with
                                            // childOtherGen as the device address.
                                            objArray[chainBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Label;
                                            objArray[1 + chainBase] = "0";
                                            // The caption ids per loop type are the same as for
                                            // the main-line device. The caption is cleared further
                                            // down, so only the icon from cases 3 and 4 survives
                                            // here.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type)
                                            {
                                                case 1:
                                                    {
                                                        objArray[1 + chainBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        objArray[1 + chainBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        objArray[1 + chainBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        // The icon size comes from the chained device's own
                                                        // type. The case 3 in the branch rows further down
                                                        // uses the branch point's type instead.
                                                        Bitmap bitmap5 = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Height);
                                                        using (Graphics graphics5 = Graphics.FromImage(bitmap5))
                                                        {
                                                            graphics5.Clear(Color.White);
                                                            graphics5.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                        }
                                                        ImageConverter converter3 = new ImageConverter();
                                                        byte[] iconBytes = (byte[])converter3.ConvertTo(bitmap5, typeof(byte[]));
                                                        // Offset 4 of the chain slot gets the icon bytes,
                                                        // the same Image field the main-line device uses.
                                                        objArray[4 + chainBase] = iconBytes;
                                                        break;
                                                    }
                                                case 4:
                                                    {
                                                        objArray[1 + chainBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        Bitmap bitmap5 = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Height);
                                                        using (Graphics graphics5 = Graphics.FromImage(bitmap5))
                                                        {
                                                            graphics5.Clear(Color.White);
                                                            graphics5.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                        }
                                                        ImageConverter converter3 = new ImageConverter();
                                                        byte[] iconBytes = (byte[])converter3.ConvertTo(bitmap5, typeof(byte[]));
                                                        objArray[4 + chainBase] = iconBytes;
                                                        break;
                                                    }
                                            }
                                            // As for main-line devices, only loop type 4 fills the
                                            // serial number field.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type == 4)
                                            {
                                                objArray[2 + chainBase] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].SerialNumber.ToString(), 10, 16);
                                            }
                                            else
                                            {
                                                objArray[2 + chainBase] = "";
                                            }
                                            // Addresses run from 0 to 240, so the byte cast keeps
                                            // the value, and 7 becomes "007".
                                            objArray[3 + chainBase] = ((byte)childOtherGen).ToString("000");
                                            // Branch-chain devices leave the type caption blank,
                                            // unlike main-line devices.
                                            objArray[1 + chainBase] = "";
                                            // SideLabel stays null here, as for main-line devices.
                                            // Only the branch rows below fill it.
                                            objArray[5 + chainBase] = null;
                                            objArray[6 + chainBase] = "";
                                            // bitmap4 and bitmap3 below are built the same way
                                            // from image 7. One feeds frecciaD and the other
                                            // frecciaS.
                                            Bitmap bitmap4 = new Bitmap(imgLoopOrder.Images[7]);
                                            using (Graphics graphics4 = Graphics.FromImage(bitmap4))
                                            {
                                                graphics4.Clear(Color.White);
                                                graphics4.DrawImage(imgLoopOrder.Images[7], new System.Drawing.Point(0, 0));
                                            }
                                            ImageConverter converter4 = new ImageConverter();
                                            var arrowDBytes = (byte[])converter4.ConvertTo(bitmap4, typeof(byte[]));
                                            // Arrow placement is the reverse of the main-line
                                            // device: frecciaD on left-to-right rows, frecciaS on
                                            // right-to-left rows.
                                            objArray[7 + chainBase] = (mainLeftToRight ? arrowDBytes : null);
                                            Bitmap bitmap3 = new Bitmap(imgLoopOrder.Images[7]);
                                            using (Graphics graphics3 = Graphics.FromImage(bitmap3))
                                            {
                                                graphics3.Clear(Color.White);
                                                graphics3.DrawImage(imgLoopOrder.Images[7], new System.Drawing.Point(0, 0));
                                            }
                                            ImageConverter converter5 = new ImageConverter();
                                            var arrowSBytes = (byte[])converter5.ConvertTo(bitmap3, typeof(byte[]));
                                            // frecciaS gets the arrow only on right-to-left rows,
                                            // so each chained device carries one arrow, in
                                            // frecciaD or in frecciaS depending on the row
                                            // direction.
                                            objArray[10 + chainBase] = (mainLeftToRight ? null : arrowSBytes);
                                            // This writes 21 underscores in both directions. That
                                            // is one more than a main-line device gets, and the
                                            // single space used on left-to-right main-line rows
                                            // never appears here.
                                            objArray[9 + chainBase] = "_____________________";
                                            // The first pass also filled branchCounts for chained
                                            // devices, so a chained device that splits gets its
                                            // own letter here.
                                            if (branchCounts[childOtherGen] > 1)
                                            {
                                                while (list.Contains(c))
                                                {
                                                    c++;
                                                }
                                                char c2 = c;
                                                dictionary[childOtherGen] = c2;
                                                objArray[3 + chainBase] = ((byte)childOtherGen).ToString("000");
                                                if ((string)objArray[3 + chainBase] != null)
                                                {
                                                    // Example: if 'A' and 'B' are already taken, this
                                                    // device is marked "(C)".
                                                    objArray[6 + chainBase] = "(" + c2 + ")";
                                                }
                                                list.Add(c);
                                            }
                                            else
                                            {
                                                objArray[3 + chainBase] = ((byte)childOtherGen).ToString("000");
                                            }
                                           
                                            // Chained devices share the row counter with their
                                            // main-line device. A main-line device followed by 20
                                            // chained devices fills one row of 16 and carries 5
                                            // into the next row.
                                            mainCount++;
                                            // A full row of 16 is written out. The buffer is
                                            // replaced, not cleared, because the DataRow already
                                            // holds references to the old array.
                                            if (mainCount == 16)
                                            {
                                                // The 176 arguments are passed in index order, so
                                                // argument n lands in column n.
                                                ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                                                objArray = new object[176];
                                                // Restarting at 0 puts the next chained device at
                                                // slot base 165 on the now right-to-left row, since
                                                // (15 - 0) * 11 = 165.
                                                mainCount = 0;
                                                // The direction flips only after a full row of 16,
                                                // which makes the next row snake back.
                                                mainLeftToRight = !mainLeftToRight;
                                            }
                                        }

                                    }
                                    // The direction resets, so each main-line device with its
                                    // chain starts a new row left to right.
                                    mainLeftToRight = true;
                                    // The row is written even if it is partly filled. Unused slots
                                    // stay null and become DBNull.
                                    ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                                    // Together with the direction reset just above, this makes the
                                    // next main-line device start again at slot 1.
                                    mainCount = 0;
                                    // Cleared in place. The written DataRow copied the values, so
                                    // reusing the array does not change it.
                                    Array.Clear(objArray, 0, objArray.Length);
                                }
                            }
                        }
                        // Writes any leftover partial row. With the flush above this is normally
                        // skipped, because mainCount is 0 after each device.
                        if (mainCount > 0)
                        {
                            ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                            mainCount = 0;
                            // This flip does not affect the branch rows, which use
                            // branchLeftToRight instead.
                            mainLeftToRight = !mainLeftToRight;
                        }
                        // Four empty rows separate the main line from the branch section in the
                        // report.
                        for (int blankRow = 0; blankRow < 4; blankRow++)
                        {
                            // NewRow creates a row with all 176 columns set to DBNull, since no
                            // column here sets a default value.
                            DataRow row = ds.Tables[0].NewRow();
                            // InsertAt at position Rows.Count appends the blank row at the end,
                            // after every main-line row.
                            ds.Tables[0].Rows.InsertAt(row, ds.Tables[0].Rows.Count);
                        }
                        // Third pass: branch rows for each address j from 0 to 240, whether or not
                        // j is enrolled.
                        for (int j = 0; j < 241; j++)
                        {
                            // trovaFigli refills Figli for address j. Its Count is read on the
                            // next line, before TrovaAll overwrites the list.
                            trovaFigli(j, startLoop);

                            // Temporary count. It is replaced by 0 below when TrovaAll finds
                            // nothing.
                            childCounts[j] = Figli.Count;

                            // TrovaAll refills Figli, overwriting the list from trovaFigli.
                            TrovaAll(j, startLoop);
                            // childCounts is reused here. The first-pass value for j is replaced,
                            // and the test in the child loop below reads the new value.
                            if (Figli.Count == 0)
                            { childCounts[j] = 0;
                            }
                            // Example: a result of [5, 30, 31] becomes [30, 31]. A result with a
                            // single entry is kept as it is.
                            if (Figli.Count > 1)
                            {
                                // When more than one entry is found, the first one is dropped. It
                                // is assumed to be j itself or its link back to the main line.
                                Figli.RemoveAt(0);
                            }

                            // This is the same split walk as on the main line, run on Figli for
                            // branch point j. With [30, 31, 40], where the Father of 40 is not 31,
                            // the walk stops at k = 2.
                            for (int k = 1; k < Figli.Count; k++)
                            {

                                var child = Figli[k];
                                var parent = Figli[k - 1];
                                // Same split rule as the main-line chain. The part after the break
                                // goes to primoGrado, filtered to devices whose father is j, and
                                // Figli keeps only the unbroken chain.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[child].Father != parent)
                                {
                                    primoGrado.AddRange(Figli.GetRange(k, Figli.Count - k));
                                    // The predicate tests Figli.Contains, so only entries that
                                    // came from this Figli can be removed. Older primoGrado
                                    // entries that are not in Figli survive the filter.
                                    primoGrado.RemoveAll(new Predicate<int>(element => Figli.Contains(element) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[element].Father != j));
                                    // The truncation must follow the filter for the same reason as
                                    // on the main line: the predicate needs the tail still in
                                    // Figli.
                                    Figli.RemoveRange(k, Figli.Count - k);
                                    break;
                                }
                            }

                            // Set when at least one slot in the current 16-slot row was filled, so
                            // rows with nothing in them are not added.
                            var countFigli = false;

                            // countColumn fixes 16 slots per branch row, and i % countColumn * 11
                            // gives the slot base.
                            int countColumn = 16;
                            // Figli is laid out 16 per row, always left to right, with slot base i
                            // % 16 * 11. For example, i = 17 gives base 11, slot 2 of the second
                            // row.
                            for (int i = 0; i < Figli.Count; i++)            // Primo grado fratelli
                            {
                                // child holds the same value as Figli[i], which the label line
                                // below reads directly.
                                int child = Figli[i];
                                // A new buffer starts every 16 entries so a row already added is
                                // not changed.
                                if (i % countColumn == 0)
                                {
                                    objArray = new object[176];
                                    // countFigli starts over with each block, so a block whose 16
                                    // entries were all skipped adds no row.
                                    countFigli = false;
                                }

                                // A child without the enrolled bit leaves its slot empty but still
                                // uses up its position, so the next enrolled child does not shift
                                // left.
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    // Only branch points with more than one child produce rows.
                                    if (childCounts[j] > 1)
                                    {
                                        countFigli = true;
                                        // KeyNotFoundException here if j never got a letter
                                        // earlier. That exception ends the whole build through the
                                        // catch.
                                        char ch1Primogrado = dictionary[j];
                                        
                                        // The slot base is i % 16 * 11, so the child at i = 3
                                        // writes its label at index 33.
                                        objArray[i % countColumn * 11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[Figli[i]].CommonLinePrg.Label;
                                        // Field 1 starts as an empty string here, not "0" as in
                                        // the other placements. Case 3 below leaves it that way
                                        // until the letter is written.
                                        objArray[1 + i % countColumn * 11] = "";
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type)
                                        {
                                            case 3:
                                                {
                                                    // For loop type 3 the icon uses the type of device
                                                    // j, the branch point, not the child's.
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1].Height);
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    objArray[4 + i % countColumn * 11] = iconBytes;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    objArray[1 + i % countColumn * 11] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    objArray[1 + i % countColumn * 11] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            // Case 4 is the only case in this switch that both
                                            // sets a caption and stores an icon.
                                            case 4:
                                                {
                                                    objArray[1 + i % countColumn * 11] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type.ToString("000") + ")";
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type - 1].Height);
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    objArray[4 + i % countColumn * 11] = iconBytes;
                                                    break;
                                                }
                                        }
                                        // Unlike on the main line, the serial number is converted
                                        // here for every loop type.
                                        objArray[2 + i % countColumn * 11] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[child].SerialNumber.ToString(), 10, 16);
                                        objArray[3 + i % countColumn * 11] = ((byte)child).ToString("000");
                                        // SideLabel shows the father's address, zero-padded.
                                        objArray[5 + i % countColumn * 11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[j2].Device[child].Father.ToString("000");
                                        // The caption becomes the parent branch's letter, for
                                        // example " (B)", which links this row to the marker on
                                        // its parent.
                                        objArray[1 + i % countColumn * 11] = " (" + ch1Primogrado.ToString() + ")";
                                        objArray[3 + i % countColumn * 11] = ((byte)child).ToString("000");
                                        // char is reset to empty and gets a letter only if the
                                        // child is found to split again, just below.
                                        objArray[6 + i % countColumn * 11] = "";
                                        // This is the 21-underscore link also used for chained
                                        // devices. No arrow field is set in these branch rows.
                                        objArray[9 + i % countColumn * 11] = "_____________________";

                                        // Children that have more than one child of their own.
                                        // Only those get a new letter, which starts another branch
                                        // level.
                                        List<int> levelDevices = new List<int>();
                                        // This scan runs once for every placed child, so n
                                        // children lead to n times n calls to trova.
                                        for (int k2 = 0; k2 < Figli.Count; k2++)
                                        {
                                            var figlio = Figli[k2];
                                            // trova refills the shared FigliDiFigli list for each
                                            // candidate.
                                            trova(figlio, startLoop);
                                            // More than one entry in FigliDiFigli marks figlio as
                                            // a device that splits again.
                                            if (FigliDiFigli.Count > 1)
                                            {
                                                levelDevices.Add(figlio);
                                            }
                                        }
                                        // Only the child placed in this slot is checked. The other
                                        // children get their letters when their own slots are
                                        // filled.
                                        if (levelDevices.Contains(child))
                                        {
                                            objArray[6 + i % countColumn * 11] = "";
                                            // This uses the same letter counter as the main line,
                                            // so branch letters continue the sequence. If the main
                                            // line used 'A' and 'B', the first child here gets
                                            // 'C'.
                                            while (list.Contains(c))
                                            {
                                                c++;
                                            }
                                            char c2 = c;
                                            // If the third pass later reaches j equal to this
                                            // child's address, the dictionary[j] lookup finds this
                                            // letter.
                                            dictionary[child] = c2;
                                            objArray[3 + i % countColumn * 11] = ((byte)child).ToString("000");
                                            if ((string)objArray[3 + i % countColumn * 11] != null)
                                            {
                                                objArray[6 + i % countColumn * 11] = "(" + c2 + ")";
                                            }
                                            list.Add(c);
                                        }
                                    }
                                }
                                // Flush at the end of each block of 16 and after the last entry.
                                if ((i + 1) % countColumn == 0 || i == Figli.Count - 1)
                                {
                                    // A block in which no enrolled child was placed adds nothing.
                                    // This also covers branch points whose count is 1 or less.
                                    if (countFigli)
                                    {
                                        ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                                    }
                                }
                            }

                            // primoGrado entries are the branches split off the chain above. They
                            // share branchCount and branchLeftToRight for snake order.
                            for (int i1 = 0; i1 < primoGrado.Count; i1++)
                            {
                                // sibling is an address from primoGrado, which can still hold
                                // entries added for earlier branch points.
                                int sibling = primoGrado[i1];
                                // Fills figliPrimoGrado, used in the nested loop below.
                                trovaFigliPrimoGrado(sibling, startLoop);
                                // A new buffer every 16 entries. primoGrado is never cleared here,
                                // so it can grow across the j loop.
                                if (i1 % countColumn == 0)
                                {
                                    // A new buffer does not reset branchCount, which goes back to
                                    // 0 only after a row write.
                                    objArray = new object[176];
                                }

                                // Unlike in the Figli loop, a sibling without the enrolled bit
                                // uses up no slot and adds no row.
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    // The father is read from the _A[3]/startLoop table, the same
                                    // table the split walks used.
                                    int siblingFather = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[startLoop].Device[sibling].Father;
                                    // Only direct children of j go in this row.
                                    if (siblingFather == j)
                                    {
                                        // Same snake formula as the main line, driven by branchCount
                                        // and branchLeftToRight. For example, branchCount = 2 on a right-to-left
                                        // row gives base (15 - 2) * 11 = 143.
                                        int siblingBase = (!branchLeftToRight) ? ((branchCount / 16 * 40) + ((15 - (branchCount % 16)) * 11)) : (branchCount * 11);
                                        // j must already have a letter, or this lookup throws and
                                        // ends the build.
                                        char ch1Fratello = dictionary[j];
                                        // Field 0 gets the sibling's label at the slot base
                                        // computed from branchCount.
                                        objArray[siblingBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Label;
                                        // The "0" placeholder stays for case 3, and the letter
                                        // written further down replaces it in every case.
                                        objArray[1 + siblingBase] = "0";
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type)
                                        {
                                            case 3:
                                                {
                                                    // As in the Figli loop, case 3 sizes and draws the
                                                    // icon from j's type, not the sibling's.
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1].Height);
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[j].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    objArray[4 + siblingBase] = iconBytes;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    objArray[1 + siblingBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    objArray[1 + siblingBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type.ToString("000") + ")";
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    objArray[1 + siblingBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type.ToString("000") + ")";
                                                    Bitmap bitmap = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type - 1].Height);
                                                    using (Graphics graphics = Graphics.FromImage(bitmap))
                                                    {
                                                        graphics.Clear(Color.White);
                                                        graphics.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                    }
                                                    ImageConverter converter = new ImageConverter();
                                                    byte[] iconBytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                                                    objArray[4 + siblingBase] = iconBytes;
                                                    break;
                                                }
                                        }
                                        // The serial number is converted for every loop type, as
                                        // in the Figli rows.
                                        objArray[2 + siblingBase] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[sibling].SerialNumber.ToString(), 10, 16);
                                        objArray[3 + siblingBase] = ((byte)sibling).ToString("000");
                                        // SideLabel is the father's address, zero-padded.
                                        objArray[5 + siblingBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[j2].Device[sibling].Father.ToString("000");
                                        // Example: if j was given 'B', the sibling's caption
                                        // becomes " (B)", with a leading space.
                                        objArray[1 + siblingBase] = " (" + ch1Fratello.ToString() + ")";
                                        objArray[3 + siblingBase] = ((byte)sibling).ToString("000");
                                        objArray[6 + siblingBase] = "";
                                        // This is the same 21-underscore link as in the Figli
                                        // rows. Neither frecciaD nor frecciaS is set for siblings.
                                        objArray[9 + siblingBase] = "_____________________";

                                        // The check runs over all of primoGrado, including entries
                                        // left from earlier branch points.
                                        List<int> levelDevices = new List<int>();
                                        for (int k2 = 0; k2 < primoGrado.Count; k2++)
                                        {
                                            var figlio = primoGrado[k2];
                                            trova(figlio, startLoop);
                                            if (FigliDiFigli.Count > 1)
                                            {
                                                levelDevices.Add(figlio);
                                            }
                                        }
                                        // Only this sibling can get a letter here. Another
                                        // primoGrado entry gets one when it is placed itself.
                                        if (levelDevices.Contains(sibling))
                                        {
                                            objArray[6 + siblingBase] = "";
                                            while (list.Contains(c))
                                            {
                                                c++;
                                            }
                                            char c2 = c;
                                            dictionary[sibling] = c2;
                                            objArray[3 + siblingBase] = ((byte)sibling).ToString("000");
                                            if ((string)objArray[3 + siblingBase] != null)
                                            {
                                                objArray[6 + siblingBase] = "(" + c2 + ")";
                                            }
                                            list.Add(c);
                                        }
                                        // branchCount advances only for direct children placed in this
                                        // block.
                                        branchCount++;
                                    }

                                    // The descendants of this sibling continue in the same row
                                    // after it.
                                    if (figliPrimoGrado.Count > 0)
                                    {
                                        // figliPrimoGrado comes from the trovaFigliPrimoGrado call
                                        // made for this sibling before the enrolled test.
                                        for (int i0 = 0; i0 < figliPrimoGrado.Count; i0++)            // Figli del Primo grado fratelli
                                        {
                                            // This is read before the helper call below, so the
                                            // device placed comes from the list as it stood at the
                                            // start of the turn.
                                            var childOtherGen = figliPrimoGrado[i0];
                                            // Refreshes figliPrimoGrado on each step, like the
                                            // main-line chain walk.
                                            trovaFigliPrimoGradoPlus(sibling, startLoop);

                                            // This position uses branchLeftToRight, the same direction flag
                                            // as the sibling above, so both follow the branch
                                            // row direction.
                                            int descendantBase = (!branchLeftToRight) ? ((branchCount / 16 * 40) + ((15 - (branchCount % 16)) * 11)) : (branchCount * 11);
                                            // The row is labelled with j's letter, the branch
                                            // point, not the sibling's.
                                            char ch1 = dictionary[j];
                                            objArray[descendantBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Label;
                                            objArray[1 + descendantBase] = "0";
                                            // Unlike the sibling switch above, case 3 here uses
                                            // the descendant's own type for the icon.
                                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Type)
                                            {
                                                case 1:
                                                    {
                                                        objArray[1 + descendantBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        objArray[1 + descendantBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        Bitmap bitmap7 = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Height);
                                                        using (Graphics graphics7 = Graphics.FromImage(bitmap7))
                                                        {
                                                            graphics7.Clear(Color.White);
                                                            graphics7.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                        }
                                                        ImageConverter converter7 = new ImageConverter();
                                                        byte[] iconBytes = (byte[])converter7.ConvertTo(bitmap7, typeof(byte[]));
                                                        objArray[4 + descendantBase] = iconBytes;
                                                        break;
                                                    }
                                                case 4:
                                                    {
                                                        objArray[1 + descendantBase] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type.ToString("000") + ")";
                                                        Bitmap bitmap7 = new Bitmap(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Width, imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1].Height);
                                                        using (Graphics graphics7 = Graphics.FromImage(bitmap7))
                                                        {
                                                            graphics7.Clear(Color.White);
                                                            graphics7.DrawImage(imgLST_Inim_H.Images[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].CommonLinePrg.Type - 1], new System.Drawing.Point(0, 0));
                                                        }
                                                        ImageConverter converter7 = new ImageConverter();
                                                        byte[] iconBytes = (byte[])converter7.ConvertTo(bitmap7, typeof(byte[]));
                                                        objArray[4 + descendantBase] = iconBytes;
                                                        break;
                                                    }
                                            }
                                            objArray[2 + descendantBase] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j1].LoopPrg[j2].Device[childOtherGen].SerialNumber.ToString(), 10, 16);
                                            objArray[3 + descendantBase] = ((byte)childOtherGen).ToString("000");
                                            // SideLabel is the descendant's own father, so deeper
                                            // in the chain it differs from j. A grandchild of j
                                            // shows its parent's address, not j's.
                                            objArray[5 + descendantBase] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[j2].Device[childOtherGen].Father.ToString("000");
                                            objArray[1 + descendantBase] = " (" + ch1.ToString() + ")";
                                            objArray[3 + descendantBase] = ((byte)childOtherGen).ToString("000");
                                            objArray[6 + descendantBase] = "";
                                            objArray[9 + descendantBase] = "_____________________";

                                            // The check runs against figliPrimoGrado, the list for
                                            // the current sibling.
                                            List<int> levelDevices = new List<int>();
                                            for (int k2 = 0; k2 < figliPrimoGrado.Count; k2++)
                                            {
                                                var figlio = figliPrimoGrado[k2];
                                                trova(figlio, startLoop);
                                                if (FigliDiFigli.Count > 1)
                                                {
                                                    levelDevices.Add(figlio);
                                                }
                                            }
                                            if (levelDevices.Contains(childOtherGen))
                                            {
                                                objArray[6 + descendantBase] = "";
                                                while (list.Contains(c))
                                                {
                                                    c++;
                                                }
                                                char c2 = c;
                                                dictionary[childOtherGen] = c2;
                                                objArray[3 + descendantBase] = ((byte)childOtherGen).ToString("000");
                                                if ((string)objArray[3 + descendantBase] != null)
                                                {
                                                    objArray[6 + descendantBase] = "(" + c2 + ")";
                                                }
                                                list.Add(c);
                                            }
                                            // This counts every descendant placed, including
                                            // descendants of siblings whose father is not j, even
                                            // though the sibling block above skips such siblings.
                                            branchCount++;
                                            // A full row of 16 is written, and the buffer is
                                            // replaced so the row keeps its own array.
                                            if (branchCount == 16)
                                            {
                                                ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                                                objArray = new object[176];
                                                // Restarting at 0 puts the next descendant at slot
                                                // 16 when the flip below makes the new row right to
                                                // left.
                                                branchCount = 0;
                                                // This is the only place branchLeftToRight changes.
                                                // The direction of a branch row therefore depends on
                                                // how many full rows came before it in the whole
                                                // third pass.
                                                branchLeftToRight = !branchLeftToRight;
                                            }

                                        }
                                    }
                                    // Written for every primoGrado entry with the enrolled bit,
                                    // even when nothing was placed, so empty rows can appear.
                                    ds.Tables[0].Rows.Add(objArray[0], objArray[1], objArray[2], objArray[3], objArray[4], objArray[5], objArray[6], objArray[7], objArray[8], objArray[9], objArray[10], objArray[11], objArray[12], objArray[13], objArray[14], objArray[15], objArray[16], objArray[17], objArray[18], objArray[19], objArray[20], objArray[21], objArray[22], objArray[23], objArray[24], objArray[25], objArray[26], objArray[27], objArray[28], objArray[29], objArray[30], objArray[31], objArray[32], objArray[33], objArray[34], objArray[35], objArray[36], objArray[37], objArray[38], objArray[39], objArray[40], objArray[41], objArray[42], objArray[43], objArray[44], objArray[45], objArray[46], objArray[47], objArray[48], objArray[49], objArray[50], objArray[51], objArray[52], objArray[53], objArray[54], objArray[55], objArray[56], objArray[57], objArray[58], objArray[59], objArray[60], objArray[61], objArray[62], objArray[63], objArray[64], objArray[65], objArray[66], objArray[67], objArray[68], objArray[69], objArray[70], objArray[71], objArray[72], objArray[73], objArray[74], objArray[75], objArray[76], objArray[77], objArray[78], objArray[79], objArray[80], objArray[81], objArray[82], objArray[83], objArray[84], objArray[85], objArray[86], objArray[87], objArray[88], objArray[89], objArray[90], objArray[91], objArray[92], objArray[93], objArray[94], objArray[95], objArray[96], objArray[97], objArray[98], objArray[99], objArray[100], objArray[101], objArray[102], objArray[103], objArray[104], objArray[105], objArray[106], objArray[107], objArray[108], objArray[109], objArray[110], objArray[111], objArray[112], objArray[113], objArray[114], objArray[115], objArray[116], objArray[117], objArray[118], objArray[119], objArray[120], objArray[121], objArray[122], objArray[123], objArray[124], objArray[125], objArray[126], objArray[127], objArray[128], objArray[129], objArray[130], objArray[131], objArray[132], objArray[133], objArray[134], objArray[135], objArray[136], objArray[137], objArray[138], objArray[139], objArray[140], objArray[141], objArray[142], objArray[143], objArray[144], objArray[145], objArray[146], objArray[147], objArray[148], objArray[149], objArray[150], objArray[151], objArray[152], objArray[153], objArray[154], objArray[155], objArray[156], objArray[157], objArray[158], objArray[159], objArray[160], objArray[161], objArray[162], objArray[163], objArray[164], objArray[165], objArray[166], objArray[167], objArray[168], objArray[169], objArray[170], objArray[171], objArray[172], objArray[173], objArray[174], objArray[175]);
                                    // Example: on a left-to-right row, a sibling with 3
                                    // descendants fills slots 1 to 4 of its own row, and the next
                                    // sibling starts a new row.
                                    branchCount = 0;
                                    // Cleared in place after copying. branchCount restarts so the next
                                    // sibling starts at slot 1.
                                    Array.Clear(objArray, 0, objArray.Length);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Only the message is logged, and the stack trace is lost. Execution continues to
                // return the DataSet built so far.
                logger.Error(ex.Message);
            }
            DataSet result = ds;
            // This return is reached both after a normal build and after the catch, so the caller
            // cannot tell the two apart from the returned object alone.
            return result;
        }
    }
}
