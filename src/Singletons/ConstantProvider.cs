// The project's own table of the layout and flag values that frmMain reads by offset
// (offsets 1016..3076 in steps of 4; 1080 is unused). The original values are lost; these were
// chosen so the form lays out readably at 900x650 and each handler does what its name says.
using System;
using System.Collections.Generic;

namespace Singletons
{
    /// <summary>
    /// Returns the layout and flag value stored at an offset. Every offset the form reads has
    /// exactly one entry, in <see cref="Ints"/> or in <see cref="Singles"/>; an unknown offset
    /// throws <see cref="ArgumentOutOfRangeException"/>.
    /// </summary>
    /// <remarks>
    /// Layout: form client area 900x650. mainLayoutPanel (12,6) 750x56 with the title and
    /// InfoLabel; ConnectButton (774,18) right of it; StatusLabel (12,66) 876x20; MainTabControl
    /// (12,92) 876x546 anchored on all sides. Each tab page is 869x513, the tab control's display
    /// area under Mono (28-pixel headers, 120 wide). Anchors: Top 1, Bottom 2, Left 4, Right 8.
    /// </remarks>
    internal static class ConstantProvider
    {
        private static readonly Dictionary<int, int> Ints = new Dictionary<int, int>
        {
            // Handler flags (0 = false) and run values
            { 1016, 0 },      // UpdateConnectionButtons(connected): ConnectButton enabled
            { 1020, 1 },      // UpdateConnectionButtons(connected): DisconnectButton enabled
            { 1024, 1 },      // UpdateConnectionButtons(disconnected): ConnectButton enabled
            { 1028, 0 },      // UpdateConnectionButtons(disconnected): DisconnectButton enabled
            { 1032, 0 },      // RefreshInfoLabel: connected when there is no reader
            { 1036, -1 },     // OnSaveClick: RFIDKey of the new item
            { 1040, 3 },      // OnSaveClick: RunState.ReadTag
            { 1044, 30000 },  // OnSaveClick: read timeout (ms)
            { 1048, 1 },      // OnResetClick: ScanButton enabled
            { 1052, 0 },      // OnResetClick: ResetButton enabled
            { 1056, 3 },      // OnResetClick: RunState.ReadTag
            { 1060, 30000 },  // OnResetClick: read timeout (ms)
            { 1064, 0 },      // OnStopClick: ScanButton enabled
            { 1068, 1 },      // OnStopClick: ResetButton enabled
            { 1072, 0 },      // entering ResultTabPage: ScanButton enabled
            { 1076, 1 },      // entering ResultTabPage: ResetButton enabled

            // DisconnectButton (on loginTab)
            { 1088, 0 },      // DisconnectButton.Font style (Regular)
            { 1092, 3 },      // DisconnectButton.Font unit (Point)
            { 1096, 0 },      // DisconnectButton.Font GdiCharSet
            { 1100, 20 },     // DisconnectButton.Location.X
            { 1104, 20 },     // DisconnectButton.Location.Y
            { 1108, 140 },    // DisconnectButton.Size.Width
            { 1112, 32 },     // DisconnectButton.Size.Height
            { 1116, 0 },      // DisconnectButton.TabIndex
            { 1120, 1 },      // DisconnectButton.UseVisualStyleBackColor

            // ConnectButton (on the form, right of mainLayoutPanel)
            { 1128, 0 },      // ConnectButton.Font style (Regular)
            { 1132, 3 },      // ConnectButton.Font unit (Point)
            { 1136, 0 },      // ConnectButton.Font GdiCharSet
            { 1140, 774 },    // ConnectButton.Location.X
            { 1144, 18 },     // ConnectButton.Location.Y
            { 1148, 114 },    // ConnectButton.Size.Width
            { 1152, 32 },     // ConnectButton.Size.Height
            { 1156, 3 },      // ConnectButton.TabIndex
            { 1160, 1 },      // ConnectButton.UseVisualStyleBackColor
            { 1164, 1 },      // ConnectButton.Visible

            // registerTab captions: left column x 20, right column x 440; rows y 22, 58, 94, 130
            { 1168, 20 },     // userNameLabel.Location.X (caption of ProductLookUp)
            { 1172, 22 },     // userNameLabel.Location.Y
            { 1176, 130 },    // userNameLabel.Size.Width
            { 1180, 20 },     // userNameLabel.Size.Height
            { 1184, 0 },      // userNameLabel.TabIndex
            { 1188, 20 },     // passwordLabel.Location.X (caption of LocationLookUp)
            { 1192, 58 },     // passwordLabel.Location.Y
            { 1196, 130 },    // passwordLabel.Size.Width
            { 1200, 20 },     // passwordLabel.Size.Height
            { 1204, 2 },      // passwordLabel.TabIndex
            { 1208, 20 },     // tagIdLabel.Location.X (caption of ModelLookUp)
            { 1212, 94 },     // tagIdLabel.Location.Y
            { 1216, 130 },    // tagIdLabel.Size.Width
            { 1220, 20 },     // tagIdLabel.Size.Height
            { 1224, 4 },      // tagIdLabel.TabIndex
            { 1228, 440 },    // vendorLabel.Location.X (caption of ColorLookUp)
            { 1232, 22 },     // vendorLabel.Location.Y
            { 1236, 130 },    // vendorLabel.Size.Width
            { 1240, 20 },     // vendorLabel.Size.Height
            { 1244, 6 },      // vendorLabel.TabIndex
            { 1248, 440 },    // leagueLabel.Location.X (caption of SizeLookUp)
            { 1252, 58 },     // leagueLabel.Location.Y
            { 1256, 130 },    // leagueLabel.Size.Width
            { 1260, 20 },     // leagueLabel.Size.Height
            { 1264, 8 },      // leagueLabel.TabIndex
            { 1268, 440 },    // teamLabel.Location.X (caption of BatchLookUp)
            { 1272, 94 },     // teamLabel.Location.Y
            { 1276, 130 },    // teamLabel.Size.Width
            { 1280, 20 },     // teamLabel.Size.Height
            { 1284, 10 },     // teamLabel.TabIndex
            { 1288, 20 },     // categoryLabel.Location.X (caption of NotesMemo)
            { 1292, 170 },    // categoryLabel.Location.Y
            { 1296, 130 },    // categoryLabel.Size.Width
            { 1300, 20 },     // categoryLabel.Size.Height
            { 1304, 16 },     // categoryLabel.TabIndex

            // SerialTextEdit and its caption serialNumberLabel (left column, row 4)
            { 1308, 156 },    // SerialTextEdit.Location.X
            { 1312, 128 },    // SerialTextEdit.Location.Y
            { 1316, 50 },     // SerialTextEdit.Properties.MaxLength
            { 1320, 0 },      // SerialTextEdit spell-check menu shown
            { 1324, 260 },    // SerialTextEdit.Size.Width
            { 1328, 24 },     // SerialTextEdit.Size.Height
            { 1332, 13 },     // SerialTextEdit.TabIndex
            { 1336, 20 },     // serialNumberLabel.Location.X
            { 1340, 130 },    // serialNumberLabel.Location.Y
            { 1344, 130 },    // serialNumberLabel.Size.Width
            { 1348, 20 },     // serialNumberLabel.Size.Height
            { 1352, 12 },     // serialNumberLabel.TabIndex

            // SecretTextEdit and its caption descriptionLabel (right column, row 4)
            { 1356, 576 },    // SecretTextEdit.Location.X
            { 1360, 128 },    // SecretTextEdit.Location.Y
            { 1364, 50 },     // SecretTextEdit.Properties.MaxLength
            { 1368, 0 },      // SecretTextEdit spell-check menu shown
            { 1372, 260 },    // SecretTextEdit.Size.Width
            { 1376, 24 },     // SecretTextEdit.Size.Height
            { 1380, 15 },     // SecretTextEdit.TabIndex
            { 1384, 440 },    // descriptionLabel.Location.X
            { 1388, 130 },    // descriptionLabel.Location.Y
            { 1392, 130 },    // descriptionLabel.Size.Width
            { 1396, 20 },     // descriptionLabel.Size.Height
            { 1400, 14 },     // descriptionLabel.TabIndex

            // StatusLabel (on the form, between the header and the tab control)
            { 1404, 12 },     // StatusLabel.Location.X
            { 1408, 66 },     // StatusLabel.Location.Y
            { 1412, 876 },    // StatusLabel.Size.Width
            { 1416, 20 },     // StatusLabel.Size.Height
            { 1420, 2 },      // StatusLabel.TabIndex

            // The six LookUps (260x24): left column x 156, right column x 576; rows y 20, 56, 92
            { 1424, 156 },    // ProductLookUp.Location.X
            { 1428, 20 },     // ProductLookUp.Location.Y
            { 1432, 1 },      // ProductLookUp buttons array length
            { 1436, 0 },      // ProductLookUp button index
            { 1440, 11 },     // ProductLookUp button kind (ButtonPredefines.Combo)
            { 1444, 260 },    // ProductLookUp.Size.Width
            { 1448, 24 },     // ProductLookUp.Size.Height
            { 1452, 1 },      // ProductLookUp.TabIndex
            { 1456, 156 },    // LocationLookUp.Location.X
            { 1460, 56 },     // LocationLookUp.Location.Y
            { 1464, 1 },      // LocationLookUp buttons array length
            { 1468, 0 },      // LocationLookUp button index
            { 1472, 11 },     // LocationLookUp button kind (ButtonPredefines.Combo)
            { 1476, 260 },    // LocationLookUp.Size.Width
            { 1480, 24 },     // LocationLookUp.Size.Height
            { 1484, 3 },      // LocationLookUp.TabIndex
            { 1488, 156 },    // ModelLookUp.Location.X
            { 1492, 92 },     // ModelLookUp.Location.Y
            { 1496, 1 },      // ModelLookUp buttons array length
            { 1500, 0 },      // ModelLookUp button index
            { 1504, 11 },     // ModelLookUp button kind (ButtonPredefines.Combo)
            { 1508, 260 },    // ModelLookUp.Size.Width
            { 1512, 24 },     // ModelLookUp.Size.Height
            { 1516, 5 },      // ModelLookUp.TabIndex
            { 1520, 576 },    // ColorLookUp.Location.X
            { 1524, 20 },     // ColorLookUp.Location.Y
            { 1528, 1 },      // ColorLookUp buttons array length
            { 1532, 0 },      // ColorLookUp button index
            { 1536, 11 },     // ColorLookUp button kind (ButtonPredefines.Combo)
            { 1540, 260 },    // ColorLookUp.Size.Width
            { 1544, 24 },     // ColorLookUp.Size.Height
            { 1548, 7 },      // ColorLookUp.TabIndex
            { 1552, 576 },    // SizeLookUp.Location.X
            { 1556, 56 },     // SizeLookUp.Location.Y
            { 1560, 1 },      // SizeLookUp buttons array length
            { 1564, 0 },      // SizeLookUp button index
            { 1568, 11 },     // SizeLookUp button kind (ButtonPredefines.Combo)
            { 1572, 260 },    // SizeLookUp.Size.Width
            { 1576, 24 },     // SizeLookUp.Size.Height
            { 1580, 9 },      // SizeLookUp.TabIndex
            { 1584, 576 },    // BatchLookUp.Location.X
            { 1588, 92 },     // BatchLookUp.Location.Y
            { 1592, 1 },      // BatchLookUp buttons array length
            { 1596, 0 },      // BatchLookUp button index
            { 1600, 11 },     // BatchLookUp button kind (ButtonPredefines.Combo)
            { 1604, 260 },    // BatchLookUp.Size.Width
            { 1608, 24 },     // BatchLookUp.Size.Height
            { 1612, 11 },     // BatchLookUp.TabIndex

            // MainTabControl and the order of its pages
            { 1616, 15 },     // MainTabControl.Anchor (Top|Bottom|Left|Right)
            { 1620, 0 },      // MainTabControl.HeaderLocation (Top)
            { 1624, 12 },     // MainTabControl.Location.X
            { 1628, 92 },     // MainTabControl.Location.Y
            { 1632, 876 },    // MainTabControl.Size.Width
            { 1636, 546 },    // MainTabControl.Size.Height
            { 1640, 1 },      // MainTabControl.TabIndex
            { 1644, 5 },      // tab pages array length
            { 1648, 0 },      // loginTab header position
            { 1652, 3 },      // ResultTabPage header position
            { 1656, 1 },      // registerTab header position
            { 1660, 2 },      // ProcessTabPage header position
            { 1664, 4 },      // detailsTab header position

            // Tab pages (869x513 each, the tab control's display area)
            { 1668, 869 },    // loginTab.Size.Width
            { 1672, 513 },    // loginTab.Size.Height
            { 1676, 869 },    // registerTab.Size.Width
            { 1680, 513 },    // registerTab.Size.Height

            // saveButton (registerTab, bottom right, left of nextButton)
            { 1684, 10 },     // saveButton.Anchor (Bottom|Right)
            { 1688, 1 },      // saveButton.Enabled
            { 1696, 0 },      // saveButton.Font style (Regular)
            { 1700, 3 },      // saveButton.Font unit (Point)
            { 1704, 0 },      // saveButton.Font GdiCharSet
            { 1708, 619 },    // saveButton.Location.X
            { 1712, 465 },    // saveButton.Location.Y
            { 1716, 110 },    // saveButton.Size.Width
            { 1720, 32 },     // saveButton.Size.Height
            { 1724, 18 },     // saveButton.TabIndex
            { 1728, 1 },      // saveButton.UseVisualStyleBackColor

            // NotesMemo (registerTab, below the two columns)
            { 1732, 156 },    // NotesMemo.Location.X
            { 1736, 168 },    // NotesMemo.Location.Y
            { 1740, 500 },    // NotesMemo.Properties.MaxLength
            { 1744, 0 },      // NotesMemo spell-check menu shown
            { 1748, 680 },    // NotesMemo.Size.Width
            { 1752, 90 },     // NotesMemo.Size.Height
            { 1756, 17 },     // NotesMemo.TabIndex

            // ProcessTabPage and ProgressSteps
            { 1760, 869 },    // ProcessTabPage.Size.Width
            { 1764, 513 },    // ProcessTabPage.Size.Height
            { 1768, 0 },      // ProgressSteps inactive indicator draw mode
            { 1772, 20 },     // ProgressSteps.Location.X
            { 1776, 20 },     // ProgressSteps.Location.Y
            { 1780, 1 },      // ProgressSteps.Orientation (Vertical)
            { 1784, 828 },    // ProgressSteps.Size.Width
            { 1788, 470 },    // ProgressSteps.Size.Height
            { 1792, 0 },      // ProgressSteps.TabIndex

            // detailsTab and detailsLabel (large, centred)
            { 1796, 869 },    // detailsTab.Size.Width
            { 1800, 513 },    // detailsTab.Size.Height
            { 1804, 15 },     // detailsLabel.Anchor (Top|Bottom|Left|Right)
            { 1812, 1 },      // detailsLabel.Font style (Bold)
            { 1816, 3 },      // detailsLabel.Font unit (Point)
            { 1820, 0 },      // detailsLabel.Font GdiCharSet
            { 1824, 1 },      // detailsLabel.Appearance.Options.UseFont
            { 1828, 1 },      // detailsLabel.Appearance.Options.UseTextOptions
            { 1832, 2 },      // detailsLabel HAlignment (Center)
            { 1836, 1 },      // detailsLabel.AutoSizeMode (None: keeps its size)
            { 1840, 20 },     // detailsLabel.Location.X
            { 1844, 200 },    // detailsLabel.Location.Y
            { 1848, 828 },    // detailsLabel.Size.Width
            { 1852, 80 },     // detailsLabel.Size.Height
            { 1856, 0 },      // detailsLabel.TabIndex

            // mainLayoutPanel: 3 columns (title 50%, info 50%, 10 px gap), 3 rows (54, 1, 1 px)
            { 1860, 3 },      // mainLayoutPanel.ColumnCount
            { 1864, 2 },      // column 0 SizeType (Percent)
            { 1872, 2 },      // column 1 SizeType (Percent)
            { 1880, 1 },      // column 2 SizeType (Absolute)
            { 1888, 0 },      // titleLabel column
            { 1892, 0 },      // titleLabel row
            { 1896, 1 },      // InfoLabel column
            { 1900, 0 },      // InfoLabel row
            { 1904, 12 },     // mainLayoutPanel.Location.X
            { 1908, 6 },      // mainLayoutPanel.Location.Y
            { 1912, 3 },      // mainLayoutPanel.RowCount
            { 1916, 2 },      // row 0 SizeType (Percent)
            { 1924, 1 },      // row 1 SizeType (Absolute)
            { 1932, 1 },      // row 2 SizeType (Absolute)
            { 1940, 750 },    // mainLayoutPanel.Size.Width
            { 1944, 56 },     // mainLayoutPanel.Size.Height
            { 1948, 0 },      // mainLayoutPanel.TabIndex

            // titleLabel (cell 0,0: 370x54 less its 3-pixel margins)
            { 1952, 0 },      // titleLabel.AutoSize
            { 1956, 0 },      // titleLabel.BorderStyle (None)
            { 1960, 5 },      // titleLabel.Dock (Fill)
            { 1968, 1 },      // titleLabel.Font style (Bold)
            { 1972, 3 },      // titleLabel.Font unit (Point)
            { 1976, 0 },      // titleLabel.Font GdiCharSet
            { 1980, 3 },      // titleLabel.Location.X
            { 1984, 3 },      // titleLabel.Location.Y
            { 1988, 364 },    // titleLabel.Size.Width
            { 1992, 48 },     // titleLabel.Size.Height
            { 1996, 0 },      // titleLabel.TabIndex
            { 2000, 16 },     // titleLabel.TextAlign (MiddleLeft)

            // InfoLabel (cell 1,0)
            { 2004, 0 },      // InfoLabel.AutoSize
            { 2008, 0 },      // InfoLabel.BorderStyle (None)
            { 2012, 5 },      // InfoLabel.Dock (Fill)
            { 2020, 0 },      // InfoLabel.Font style (Regular)
            { 2024, 3 },      // InfoLabel.Font unit (Point)
            { 2028, 0 },      // InfoLabel.Font GdiCharSet
            { 2032, 373 },    // InfoLabel.Location.X
            { 2036, 3 },      // InfoLabel.Location.Y
            { 2040, 364 },    // InfoLabel.Size.Width
            { 2044, 48 },     // InfoLabel.Size.Height
            { 2048, 1 },      // InfoLabel.TabIndex
            { 2052, 64 },     // InfoLabel.TextAlign (MiddleRight)

            // nextButton (registerTab, bottom right corner)
            { 2056, 10 },     // nextButton.Anchor (Bottom|Right)
            { 2064, 0 },      // nextButton.Font style (Regular)
            { 2068, 3 },      // nextButton.Font unit (Point)
            { 2072, 0 },      // nextButton.Font GdiCharSet
            { 2076, 739 },    // nextButton.Location.X
            { 2080, 465 },    // nextButton.Location.Y
            { 2084, 110 },    // nextButton.Size.Width
            { 2088, 32 },     // nextButton.Size.Height
            { 2092, 19 },     // nextButton.TabIndex
            { 2096, 1 },      // nextButton.UseVisualStyleBackColor
            { 2100, 1 },      // nextButton.Visible

            // ResultTabPage: tagStatusLabel on top; rows y 44..252 (step 26) of summary
            // captions (x 20, 160 wide) and values (x 190, 658 wide); LogMemo; buttons
            { 2104, 869 },    // ResultTabPage.Size.Width
            { 2108, 513 },    // ResultTabPage.Size.Height
            { 2116, 1 },      // summaryTitleLabel.Font style (Bold)
            { 2120, 3 },      // summaryTitleLabel.Font unit (Point)
            { 2124, 0 },      // summaryTitleLabel.Font GdiCharSet
            { 2128, 1 },      // summaryTitleLabel.Appearance.Options.UseFont
            { 2132, 20 },     // summaryTitleLabel.Location.X
            { 2136, 44 },     // summaryTitleLabel.Location.Y
            { 2140, 160 },    // summaryTitleLabel.Size.Width
            { 2144, 22 },     // summaryTitleLabel.Size.Height
            { 2148, 1 },      // summaryTitleLabel.TabIndex
            { 2156, 1 },      // summaryTypeLabel.Font style (Bold)
            { 2160, 3 },      // summaryTypeLabel.Font unit (Point)
            { 2164, 0 },      // summaryTypeLabel.Font GdiCharSet
            { 2168, 1 },      // summaryTypeLabel.Appearance.Options.UseFont
            { 2172, 20 },     // summaryTypeLabel.Location.X
            { 2176, 70 },     // summaryTypeLabel.Location.Y
            { 2180, 160 },    // summaryTypeLabel.Size.Width
            { 2184, 22 },     // summaryTypeLabel.Size.Height
            { 2188, 3 },      // summaryTypeLabel.TabIndex
            { 2196, 1 },      // summaryCategoryLabel.Font style (Bold)
            { 2200, 3 },      // summaryCategoryLabel.Font unit (Point)
            { 2204, 0 },      // summaryCategoryLabel.Font GdiCharSet
            { 2208, 1 },      // summaryCategoryLabel.Appearance.Options.UseFont
            { 2212, 20 },     // summaryCategoryLabel.Location.X
            { 2216, 96 },     // summaryCategoryLabel.Location.Y
            { 2220, 160 },    // summaryCategoryLabel.Size.Width
            { 2224, 22 },     // summaryCategoryLabel.Size.Height
            { 2228, 5 },      // summaryCategoryLabel.TabIndex
            { 2236, 1 },      // summaryLeagueLabel.Font style (Bold)
            { 2240, 3 },      // summaryLeagueLabel.Font unit (Point)
            { 2244, 0 },      // summaryLeagueLabel.Font GdiCharSet
            { 2248, 1 },      // summaryLeagueLabel.Appearance.Options.UseFont
            { 2252, 20 },     // summaryLeagueLabel.Location.X
            { 2256, 122 },    // summaryLeagueLabel.Location.Y
            { 2260, 160 },    // summaryLeagueLabel.Size.Width
            { 2264, 22 },     // summaryLeagueLabel.Size.Height
            { 2268, 7 },      // summaryLeagueLabel.TabIndex
            { 2276, 1 },      // summaryTeamLabel.Font style (Bold)
            { 2280, 3 },      // summaryTeamLabel.Font unit (Point)
            { 2284, 0 },      // summaryTeamLabel.Font GdiCharSet
            { 2288, 1 },      // summaryTeamLabel.Appearance.Options.UseFont
            { 2292, 20 },     // summaryTeamLabel.Location.X
            { 2296, 148 },    // summaryTeamLabel.Location.Y
            { 2300, 160 },    // summaryTeamLabel.Size.Width
            { 2304, 22 },     // summaryTeamLabel.Size.Height
            { 2308, 9 },      // summaryTeamLabel.TabIndex
            { 2316, 1 },      // summarySerialLabel.Font style (Bold)
            { 2320, 3 },      // summarySerialLabel.Font unit (Point)
            { 2324, 0 },      // summarySerialLabel.Font GdiCharSet
            { 2328, 1 },      // summarySerialLabel.Appearance.Options.UseFont
            { 2332, 20 },     // summarySerialLabel.Location.X
            { 2336, 174 },    // summarySerialLabel.Location.Y
            { 2340, 160 },    // summarySerialLabel.Size.Width
            { 2344, 22 },     // summarySerialLabel.Size.Height
            { 2348, 11 },     // summarySerialLabel.TabIndex
            { 2356, 1 },      // summaryDescriptionLabel.Font style (Bold)
            { 2360, 3 },      // summaryDescriptionLabel.Font unit (Point)
            { 2364, 0 },      // summaryDescriptionLabel.Font GdiCharSet
            { 2368, 1 },      // summaryDescriptionLabel.Appearance.Options.UseFont
            { 2372, 20 },     // summaryDescriptionLabel.Location.X
            { 2376, 200 },    // summaryDescriptionLabel.Location.Y
            { 2380, 160 },    // summaryDescriptionLabel.Size.Width
            { 2384, 22 },     // summaryDescriptionLabel.Size.Height
            { 2388, 13 },     // summaryDescriptionLabel.TabIndex
            { 2396, 1 },      // summaryNotesLabel.Font style (Bold)
            { 2400, 3 },      // summaryNotesLabel.Font unit (Point)
            { 2404, 0 },      // summaryNotesLabel.Font GdiCharSet
            { 2408, 1 },      // summaryNotesLabel.Appearance.Options.UseFont
            { 2412, 20 },     // summaryNotesLabel.Location.X
            { 2416, 226 },    // summaryNotesLabel.Location.Y
            { 2420, 160 },    // summaryNotesLabel.Size.Width
            { 2424, 22 },     // summaryNotesLabel.Size.Height
            { 2428, 15 },     // summaryNotesLabel.TabIndex
            { 2436, 1 },      // summaryTagLabel.Font style (Bold)
            { 2440, 3 },      // summaryTagLabel.Font unit (Point)
            { 2444, 0 },      // summaryTagLabel.Font GdiCharSet
            { 2448, 1 },      // summaryTagLabel.Appearance.Options.UseFont
            { 2452, 20 },     // summaryTagLabel.Location.X
            { 2456, 252 },    // summaryTagLabel.Location.Y
            { 2460, 160 },    // summaryTagLabel.Size.Width
            { 2464, 22 },     // summaryTagLabel.Size.Height
            { 2468, 17 },     // summaryTagLabel.TabIndex

            // ResetButton (ResultTabPage, bottom right, left of ScanButton)
            { 2472, 10 },     // ResetButton.Anchor (Bottom|Right)
            { 2480, 0 },      // ResetButton.Font style (Regular)
            { 2484, 3 },      // ResetButton.Font unit (Point)
            { 2488, 0 },      // ResetButton.Font GdiCharSet
            { 2492, 1 },      // ResetButton.Appearance.Options.UseFont
            { 2496, 0 },      // ResetButton image-to-text alignment (None)
            { 2500, 619 },    // ResetButton.Location.X
            { 2504, 465 },    // ResetButton.Location.Y
            { 2508, 110 },    // ResetButton.Size.Width
            { 2512, 32 },     // ResetButton.Size.Height
            { 2516, 20 },     // ResetButton.TabIndex

            // Item value labels (x 190, 658 wide), one row each next to the summary captions
            { 2524, 0 },      // ItemNameLabel.Font style (Regular)
            { 2528, 3 },      // ItemNameLabel.Font unit (Point)
            { 2532, 0 },      // ItemNameLabel.Font GdiCharSet
            { 2536, 1 },      // ItemNameLabel.Appearance.Options.UseFont
            { 2540, 190 },    // ItemNameLabel.Location.X
            { 2544, 70 },     // ItemNameLabel.Location.Y
            { 2548, 658 },    // ItemNameLabel.Size.Width
            { 2552, 22 },     // ItemNameLabel.Size.Height
            { 2556, 4 },      // ItemNameLabel.TabIndex
            { 2564, 0 },      // ItemModelLabel.Font style (Regular)
            { 2568, 3 },      // ItemModelLabel.Font unit (Point)
            { 2572, 0 },      // ItemModelLabel.Font GdiCharSet
            { 2576, 1 },      // ItemModelLabel.Appearance.Options.UseFont
            { 2580, 190 },    // ItemModelLabel.Location.X
            { 2584, 96 },     // ItemModelLabel.Location.Y
            { 2588, 658 },    // ItemModelLabel.Size.Width
            { 2592, 22 },     // ItemModelLabel.Size.Height
            { 2596, 6 },      // ItemModelLabel.TabIndex
            { 2604, 0 },      // ItemDateLabel.Font style (Regular)
            { 2608, 3 },      // ItemDateLabel.Font unit (Point)
            { 2612, 0 },      // ItemDateLabel.Font GdiCharSet
            { 2616, 1 },      // ItemDateLabel.Appearance.Options.UseFont
            { 2620, 190 },    // ItemDateLabel.Location.X
            { 2624, 122 },    // ItemDateLabel.Location.Y
            { 2628, 658 },    // ItemDateLabel.Size.Width
            { 2632, 22 },     // ItemDateLabel.Size.Height
            { 2636, 8 },      // ItemDateLabel.TabIndex
            { 2644, 0 },      // ItemLocationLabel.Font style (Regular)
            { 2648, 3 },      // ItemLocationLabel.Font unit (Point)
            { 2652, 0 },      // ItemLocationLabel.Font GdiCharSet
            { 2656, 1 },      // ItemLocationLabel.Appearance.Options.UseFont
            { 2660, 190 },    // ItemLocationLabel.Location.X
            { 2664, 148 },    // ItemLocationLabel.Location.Y
            { 2668, 658 },    // ItemLocationLabel.Size.Width
            { 2672, 22 },     // ItemLocationLabel.Size.Height
            { 2676, 10 },     // ItemLocationLabel.TabIndex
            { 2684, 0 },      // ItemOwnerLabel.Font style (Regular)
            { 2688, 3 },      // ItemOwnerLabel.Font unit (Point)
            { 2692, 0 },      // ItemOwnerLabel.Font GdiCharSet
            { 2696, 1 },      // ItemOwnerLabel.Appearance.Options.UseFont
            { 2700, 190 },    // ItemOwnerLabel.Location.X
            { 2704, 174 },    // ItemOwnerLabel.Location.Y
            { 2708, 658 },    // ItemOwnerLabel.Size.Width
            { 2712, 22 },     // ItemOwnerLabel.Size.Height
            { 2716, 12 },     // ItemOwnerLabel.TabIndex
            { 2724, 0 },      // ItemStatusLabel.Font style (Regular)
            { 2728, 3 },      // ItemStatusLabel.Font unit (Point)
            { 2732, 0 },      // ItemStatusLabel.Font GdiCharSet
            { 2736, 1 },      // ItemStatusLabel.Appearance.Options.UseFont
            { 2740, 190 },    // ItemStatusLabel.Location.X
            { 2744, 200 },    // ItemStatusLabel.Location.Y
            { 2748, 658 },    // ItemStatusLabel.Size.Width
            { 2752, 22 },     // ItemStatusLabel.Size.Height
            { 2756, 14 },     // ItemStatusLabel.TabIndex
            { 2764, 0 },      // ItemSerialLabel.Font style (Regular)
            { 2768, 3 },      // ItemSerialLabel.Font unit (Point)
            { 2772, 0 },      // ItemSerialLabel.Font GdiCharSet
            { 2776, 1 },      // ItemSerialLabel.Appearance.Options.UseFont
            { 2780, 190 },    // ItemSerialLabel.Location.X
            { 2784, 226 },    // ItemSerialLabel.Location.Y
            { 2788, 658 },    // ItemSerialLabel.Size.Width
            { 2792, 22 },     // ItemSerialLabel.Size.Height
            { 2796, 16 },     // ItemSerialLabel.TabIndex
            { 2804, 0 },      // ItemCodeLabel.Font style (Regular)
            { 2808, 3 },      // ItemCodeLabel.Font unit (Point)
            { 2812, 0 },      // ItemCodeLabel.Font GdiCharSet
            { 2816, 1 },      // ItemCodeLabel.Appearance.Options.UseFont
            { 2820, 190 },    // ItemCodeLabel.Location.X
            { 2824, 252 },    // ItemCodeLabel.Location.Y
            { 2828, 658 },    // ItemCodeLabel.Size.Width
            { 2832, 22 },     // ItemCodeLabel.Size.Height
            { 2836, 18 },     // ItemCodeLabel.TabIndex

            // LogMemo (ResultTabPage, below the rows, grows with the page)
            { 2840, 15 },     // LogMemo.Anchor (Top|Bottom|Left|Right)
            { 2844, 20 },     // LogMemo.Location.X
            { 2848, 286 },    // LogMemo.Location.Y
            { 2856, 0 },      // LogMemo.Font style (Regular)
            { 2860, 3 },      // LogMemo.Font unit (Point)
            { 2864, 0 },      // LogMemo.Font GdiCharSet
            { 2868, 1 },      // LogMemo.Properties.Appearance.Options.UseFont
            { 2872, 1 },      // LogMemo.Properties.ReadOnly
            { 2876, 0 },      // LogMemo spell-check menu shown
            { 2880, 828 },    // LogMemo.Size.Width
            { 2884, 160 },    // LogMemo.Size.Height
            { 2888, 19 },     // LogMemo.TabIndex

            // ScanButton (ResultTabPage, bottom right corner)
            { 2892, 10 },     // ScanButton.Anchor (Bottom|Right)
            { 2900, 0 },      // ScanButton.Font style (Regular)
            { 2904, 3 },      // ScanButton.Font unit (Point)
            { 2908, 0 },      // ScanButton.Font GdiCharSet
            { 2912, 1 },      // ScanButton.Appearance.Options.UseFont
            { 2916, 0 },      // ScanButton image-to-text alignment (None)
            { 2920, 739 },    // ScanButton.Location.X
            { 2924, 465 },    // ScanButton.Location.Y
            { 2928, 110 },    // ScanButton.Size.Width
            { 2932, 32 },     // ScanButton.Size.Height
            { 2936, 21 },     // ScanButton.TabIndex
            { 2940, 1 },      // ScanButton.Visible

            // ItemIdLabel (value of the first row, next to summaryTitleLabel)
            { 2948, 1 },      // ItemIdLabel.Font style (Bold)
            { 2952, 3 },      // ItemIdLabel.Font unit (Point)
            { 2956, 0 },      // ItemIdLabel.Font GdiCharSet
            { 2960, 1 },      // ItemIdLabel.Appearance.Options.UseFont
            { 2964, 190 },    // ItemIdLabel.Location.X
            { 2968, 44 },     // ItemIdLabel.Location.Y
            { 2972, 658 },    // ItemIdLabel.Size.Width
            { 2976, 22 },     // ItemIdLabel.Size.Height
            { 2980, 2 },      // ItemIdLabel.TabIndex

            // tagStatusLabel (ResultTabPage, across the top)
            { 2988, 1 },      // tagStatusLabel.Font style (Bold)
            { 2992, 3 },      // tagStatusLabel.Font unit (Point)
            { 2996, 0 },      // tagStatusLabel.Font GdiCharSet
            { 3000, 1 },      // tagStatusLabel.Appearance.Options.UseFont
            { 3004, 20 },     // tagStatusLabel.Location.X
            { 3008, 12 },     // tagStatusLabel.Location.Y
            { 3012, 828 },    // tagStatusLabel.Size.Width
            { 3016, 24 },     // tagStatusLabel.Size.Height
            { 3020, 0 },      // tagStatusLabel.TabIndex

            // frmMain
            { 3032, 0 },      // frmMain.AutoScaleMode (None, so Mono does not rescale)
            { 3036, 900 },    // frmMain.ClientSize.Width
            { 3040, 650 },    // frmMain.ClientSize.Height
            { 3044, 1 },      // frmMain.StartPosition (CenterScreen)

            // ResumeLayout(performLayout) arguments
            { 3048, 1 },      // MainTabControl.ResumeLayout
            { 3052, 1 },      // loginTab.ResumeLayout
            { 3056, 1 },      // registerTab.ResumeLayout
            { 3060, 1 },      // ProcessTabPage.ResumeLayout
            { 3064, 1 },      // detailsTab.ResumeLayout
            { 3068, 1 },      // mainLayoutPanel.ResumeLayout
            { 3072, 1 },      // ResultTabPage.ResumeLayout
            { 3076, 1 },      // frmMain.ResumeLayout
        };

        private static readonly Dictionary<int, float> Singles = new Dictionary<int, float>
        {
            { 1084, 10F },    // DisconnectButton.Font size
            { 1124, 10F },    // ConnectButton.Font size
            { 1692, 10F },    // saveButton.Font size
            { 1808, 14F },    // detailsLabel.Font size
            { 1868, 50F },    // mainLayoutPanel column 0 width (%)
            { 1876, 50F },    // mainLayoutPanel column 1 width (%)
            { 1884, 10F },    // mainLayoutPanel column 2 width (px)
            { 1920, 100F },   // mainLayoutPanel row 0 height (%)
            { 1928, 1F },     // mainLayoutPanel row 1 height (px)
            { 1936, 1F },     // mainLayoutPanel row 2 height (px)
            { 1964, 14F },    // titleLabel.Font size
            { 2016, 10F },    // InfoLabel.Font size
            { 2060, 10F },    // nextButton.Font size
            { 2112, 10F },    // summaryTitleLabel.Font size
            { 2152, 10F },    // summaryTypeLabel.Font size
            { 2192, 10F },    // summaryCategoryLabel.Font size
            { 2232, 10F },    // summaryLeagueLabel.Font size
            { 2272, 10F },    // summaryTeamLabel.Font size
            { 2312, 10F },    // summarySerialLabel.Font size
            { 2352, 10F },    // summaryDescriptionLabel.Font size
            { 2392, 10F },    // summaryNotesLabel.Font size
            { 2432, 10F },    // summaryTagLabel.Font size
            { 2476, 10F },    // ResetButton.Font size
            { 2520, 10F },    // ItemNameLabel.Font size
            { 2560, 10F },    // ItemModelLabel.Font size
            { 2600, 10F },    // ItemDateLabel.Font size
            { 2640, 10F },    // ItemLocationLabel.Font size
            { 2680, 10F },    // ItemOwnerLabel.Font size
            { 2720, 10F },    // ItemStatusLabel.Font size
            { 2760, 10F },    // ItemSerialLabel.Font size
            { 2800, 10F },    // ItemCodeLabel.Font size
            { 2852, 9F },     // LogMemo.Font size
            { 2896, 10F },    // ScanButton.Font size
            { 2944, 10F },    // ItemIdLabel.Font size
            { 2984, 12F },    // tagStatusLabel.Font size
            { 3024, 6F },     // frmMain.AutoScaleDimensions.Width
            { 3028, 13F },    // frmMain.AutoScaleDimensions.Height
        };

        public static int GetInt32(int offset)
        {
            int value;
            if (!Ints.TryGetValue(offset, out value))
            {
                throw new ArgumentOutOfRangeException("offset", offset, "No int constant at this offset.");
            }
            return value;
        }

        public static int GetInt(int offset)
        {
            return GetInt32(offset);
        }

        public static float GetSingle(int offset)
        {
            float value;
            if (!Singles.TryGetValue(offset, out value))
            {
                throw new ArgumentOutOfRangeException("offset", offset, "No float constant at this offset.");
            }
            return value;
        }
    }
}
