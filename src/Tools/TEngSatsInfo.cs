/*
 * Buffers one row of fix data and per-constellation satellite data and writes it as a CSV line
 * through TEngDataCtrl. Slots of engSatsInfoData are indexed by ENG_SATSINFO_TYPE. Fix fields come
 * before ESI_SATS_GPS, and each satellite slot holds a group of SatType plus up to 14 SVId,CNo
 * pairs, which is 29 cells. Append calls merge satellite text into a slot, padding earlier groups
 * and capping each group at 14 satellites. A non-append call flushes the buffered row, or writes
 * the header the first time, and then stores its message; ESI_UTC clears all slots first.
 */
using System;

namespace PriraLor
{
        public class TEngSatsInfo
        {
                /// <summary>
                /// True once the header has been written. Until then, the first non-append call
                /// with the file open writes the header instead of a row.
                /// </summary>
                private bool m_EngSatsInfoStart;

                private TEngDataCtrl m_EngDataCtrl;

                /// <summary>
                /// One string per ENG_SATSINFO_TYPE value below ESI_MAX, empty until that field is
                /// received.
                /// </summary>
                private string[] engSatsInfoData;

                public bool EngSatsInfoStart
                {
                        get
                        {
                                return m_EngSatsInfoStart;
                        }
                        set
                        {
                                m_EngSatsInfoStart = value;
                        }
                }

                public void AttachToEngSatsInfo(string message, ENG_SATSINFO_TYPE type, bool append)
                {
                        if (message == null || m_EngDataCtrl == null)
                        {
                                return;
                        }
                        string text = "";
                        string text2 = null;
                        if (message.Length == 0)
                        {
                                return;
                        }
                        if (!append)
                        {
                                if (m_EngDataCtrl.IsEngSatsInfoFileOpened())
                                {
                                        if (!m_EngSatsInfoStart)
                                        {
                                                // text2 holds one satellite group's column names
                                                // with a trailing comma. The header repeats it for
                                                // three groups and spells out the fourth without the
                                                // comma, giving eight fix columns followed by four
                                                // 29-column groups.
                                                text2 = "SatType,SVId_1,CNo_1,SVId_2,CNo_2,SVId_3,CNo_3,SVId_4,CNo_4,SVId_5,CNo_5,SVId_6,CNo_6,SVId_7,CNo_7,SVId_8,CNo_8,SVId_9,CNo_9,SVId_10,CNo_10,SVId_11,CNo_11,SVId_12,CNo_12,SVId_13,CNo_13,SVId_14,CNo_14,";
                                                string cmd = "UTCTime,RMCValFlag,Latitude,Longtitude,Speed,Course,GNSSQual,Altitude(HAE),"  + text2 + text2 + text2 + "SatType,SVId_1,CNo_1,SVId_2,CNo_2,SVId_3,CNo_3,SVId_4,CNo_4,SVId_5,CNo_5,SVId_6,CNo_6,SVId_7,CNo_7,SVId_8,CNo_8,SVId_9,CNo_9,SVId_10,CNo_10,SVId_11,CNo_11,SVId_12,CNo_12,SVId_13,CNo_13,SVId_14,CNo_14\n";
                                                m_EngDataCtrl.WriteEngSatsInfoFile(cmd);
                                                m_EngSatsInfoStart = true;
                                        }
                                        else if (engSatsInfoData[(int)ENG_SATSINFO_TYPE.ESI_SATS_GPS].Length > 0 || engSatsInfoData[(int)ENG_SATSINFO_TYPE.ESI_SATS_GLONASS].Length > 0 || engSatsInfoData[(int)ENG_SATSINFO_TYPE.ESI_SATS_GALILEO].Length > 0 || engSatsInfoData[(int)ENG_SATSINFO_TYPE.ESI_SATS_BEIDOU].Length > 0)
                                        {
                                                // A row is flushed only when at least one satellite
                                                // group slot is non-empty; otherwise nothing is
                                                // written for this call. The first slot is copied
                                                // with no leading comma, even when it is empty.
                                                text += engSatsInfoData[0];
                                                for (int i = 1; i < (int)ENG_SATSINFO_TYPE.ESI_MAX; i++)
                                                {
                                                        // Non-empty slots are added with a leading comma. An
                                                        // empty slot becomes placeholder commas only when
                                                        // some slot at indices i+1 through 11 has text, so
                                                        // trailing empty slots produce no columns. An empty
                                                        // group gives 29 commas: one separator plus the 28
                                                        // between its own cells.
                                                        if (engSatsInfoData[i] != null && engSatsInfoData[i].Length > 0)
                                                        {
                                                                text = text + ',' + engSatsInfoData[i];
                                                        }
                                                        else if (string.Join("", engSatsInfoData, i + 1, 11 - i).Length > 0)
                                                        {
                                                                // an empty field or satellite group before later data keeps its cells (SatType + 14 SVId,CNo)
                                                                text += (i < (int)ENG_SATSINFO_TYPE.ESI_SATS_GPS) ? "," : new string(',', 29);
                                                        }
                                                }
                                                m_EngDataCtrl.WriteEngSatsInfoFile(text + "\r\n");
                                        }
                                }
                                // Stores the message after the flush above, whether or not the
                                // file is open, so the row just written holds the previous fields
                                // and not this one.
                                if (engSatsInfoData != null && engSatsInfoData.Length == (int)ENG_SATSINFO_TYPE.ESI_MAX && type < ENG_SATSINFO_TYPE.ESI_MAX)
                                {
                                        if (type == ENG_SATSINFO_TYPE.ESI_UTC)
                                        {
                                                for (int i = 0; i < (int)ENG_SATSINFO_TYPE.ESI_MAX; i++)
                                                {
                                                        engSatsInfoData[i] = "";
                                                }
                                        }
                                        engSatsInfoData[(int)type] = message;
                                }
                                return;
                        }
                        // Append calls need a correctly sized buffer and an in-range type;
                        // anything else is ignored.
                        if (engSatsInfoData == null || engSatsInfoData.Length != (int)ENG_SATSINFO_TYPE.ESI_MAX || type >= ENG_SATSINFO_TYPE.ESI_MAX)
                        {
                                return;
                        }
                        switch (type)
                        {
                        case ENG_SATSINFO_TYPE.ESI_SATS_GLONASS:
                        case ENG_SATSINFO_TYPE.ESI_SATS_GALILEO:
                        case ENG_SATSINFO_TYPE.ESI_SATS_BEIDOU:
                        {
                                // Padding runs only for the GLONASS, Galileo and BeiDou slots, and
                                // only when the message starts with GLO, GAL or BDS.
                                if (message.Length >= 3)
                                {
                                        string constellation = message.Substring(0, 3);
                                        if (constellation == "GLO" || constellation == "GAL" || constellation == "BDS")
                                        {
                                                // Walks back over at most groupsBefore earlier
                                                // slots, the number of slots between ESI_SATS_GPS
                                                // and this one, and pads the nearest slot that holds
                                                // more than two cells. For a slot three past
                                                // ESI_SATS_GPS, it tries the three slots before it,
                                                // nearest first.
                                                int groupsBefore = type - ENG_SATSINFO_TYPE.ESI_SATS_GPS;
                                                int prevType = (int)type;
                                                int step = 0;
                                                while (step < groupsBefore)
                                                {
                                                        if (prevType <= 0)
                                                        {
                                                                break;
                                                        }
                                                        prevType--;
                                                        if (engSatsInfoData[prevType] != null)
                                                        {
                                                                string[] prevCells = engSatsInfoData[prevType].Split(',');
                                                                if (prevCells.Length > 2)
                                                                {
                                                                        // Pads that group with trailing commas up to 29
                                                                        // cells so later columns line up. For GPS,5,40,7,38,
                                                                        // which has five cells, it appends 24 commas. text2
                                                                        // is null on this path, and concatenation treats it
                                                                        // as empty. The break ends the walk once a group
                                                                        // with more than two cells is found, whether it was
                                                                        // padded or already full.
                                                                        int missing = 29 - prevCells.Length;
                                                                        if (missing > 0)
                                                                        {
                                                                                if (0 < missing)
                                                                                {
                                                                                        int left = missing;
                                                                                        do
                                                                                        {
                                                                                                text2 += ",";
                                                                                                left--;
                                                                                        }
                                                                                        while (left > 0);
                                                                                }
                                                                                engSatsInfoData[prevType] += text2;
                                                                        }
                                                                        break;
                                                                }
                                                        }
                                                        step++;
                                                }
                                        }
                                }
                                break;
                        }
                        }
                        // Merges the message into its slot. An empty slot takes the message as is.
                        // Otherwise the satellites already held are counted as pairs after the
                        // SatType cell, and the message is appended whole when the total stays at
                        // or below 14.
                        if (engSatsInfoData[(int)type] != null)
                        {
                                string current = engSatsInfoData[(int)type];
                                if (current.Length == 0)
                                {
                                        engSatsInfoData[(int)type] = message;
                                }
                                else if (message.Length > 0)
                                {
                                        // For GPS,5,40,7,38 this gives (5-1)/2 = 2 satellites. A
                                        // message ,12,40,15,35 splits into five cells, counts as
                                        // 2, and is appended whole, giving four satellites.
                                        int currentSats = (current.Split(',').Length - 1) / 2;
                                        string[] cells = message.Split(',');
                                        int newSats = cells.Length / 2;
                                        if (newSats + currentSats <= 14)
                                        {
                                                engSatsInfoData[(int)type] += message;
                                        }
                                        else if (currentSats < 14 && newSats > 0)
                                        {
                                                // When the total would exceed 14, only the remaining
                                                // room is filled. Non-empty cells of the message are
                                                // taken in order, each with its own comma, up to (14
                                                // - currentSats) * 2 cells, scanning no more than
                                                // newSats * 2 cells. With 13 held and ,1,30,2,31,
                                                // the room is 2 cells: the empty first cell is
                                                // skipped and ,1,30 is appended to reach 14. A slot
                                                // already at 14, or a message with fewer than two
                                                // cells, is left unchanged.
                                                string fitted = "";
                                                int added = 0;
                                                int cell = 0;
                                                int maxAdded = (14 - currentSats) * 2;
                                                int cellCount = newSats * 2;
                                                if (0 < cellCount)
                                                {
                                                        while (added < maxAdded)
                                                        {
                                                                if (cells[cell] != "")
                                                                {
                                                                        fitted = fitted + "," + cells[cell];
                                                                        added++;
                                                                }
                                                                cell++;
                                                                if (cell >= cellCount)
                                                                {
                                                                        break;
                                                                }
                                                        }
                                                }
                                                engSatsInfoData[(int)type] += fitted;
                                        }
                                }
                        }
                }

                public unsafe void AttachToEngSatsInfo(sbyte* pData, bool append)
                {
                }

                public TEngSatsInfo(TEngDataCtrl ctrl)
                {
                        m_EngDataCtrl = ctrl;
                        engSatsInfoData = new string[(int)ENG_SATSINFO_TYPE.ESI_MAX];
                        for (int i = 0; i < (int)ENG_SATSINFO_TYPE.ESI_MAX; i++)
                        {
                                engSatsInfoData[i] = "";
                        }
                        m_EngSatsInfoStart = false;
                }

                /// <summary>
                /// Leaves m_EngDataCtrl null, so AttachToEngSatsInfo returns at its first check.
                /// </summary>
                public TEngSatsInfo()
                {
                }
        }
}
