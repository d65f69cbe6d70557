using System;
using System.Windows.Forms;

using ZalnoTec;

namespace SterilDisk
{
    /// <summary>
    /// Serializable, so every field added here must also be copied in Clone.
    /// </summary>
    [Serializable]
    public class SterilDiskMission
    {
        /// <summary>
        /// Bit masks for flags. Several can be set at the same time.
        /// </summary>
        public const ushort ACQ_FLAG_STARTED = 0x8000;
        public const ushort ACQ_FLAG_STOPPED = 0x4000;
        public const ushort ACQ_FLAG_MEMFULL = 0x2000;
        public const ushort ACQ_FLAG_MARKBIT = 0x0800;
        public const ushort ACQ_FLAG_RADIO = 0x0400;
        public const ushort ACQ_FLAG_ONLY_RADIO = 0x0200;
        public const ushort ACQ_FLAG_START_ABOVE = 0x0100;
        public const ushort ACQ_FLAG_START_BELOW = 0x0080;
        public const ushort ACQ_FLAG_RAW_DATA = 0x0001;

        /// <summary>
        /// Only start, period and flags are part of the mission read from the device.
        /// </summary>
        public uint start;      //  Ora di avvio (secondi dall'Epoca)
        public uint period;     //  Secondi di intervallo tra le misure
        public ushort flags;    //  Parametri di Acquisizione

        // solo in visualizzazione
        public DateTime epoch;
        public uint time;
        public uint next;       //  Secondi alla prossima misura
        public ushort averages;    //  Non inclusi in GETSTART perché il firmware non può restituire un parametro,
                                //  ma vengono inclusi in SETSTART

        // Opzionali (non inviati al dispositivo, ma utilizzati da Custom_CSV per la misura Adult Survey)
        public uint stop;       //  Secondi dopo i quali smette di fare misure 
                                //  (se MIN_LIMIT e MAX_LIMIT non sono impostati)
        public ushort checkPeriod;    //  Secondi tra un controllo del segnale e il successivo. 
                                    //  Deve essere minore di period se stop è impostato
        public ushort checkTrigger;   //  Se sopra signal, avvia misura se check fallisce più di signal volte di seguito;
                                    //  Se sotto signal, avvia misura se check ha successo almeno signal volte di seguito

        // visualizzazione in Custom_CSV per verifiche di funzionalità
        public bool can_averages;
        public bool can_stop;
        public bool can_trigger;

        public SterilDiskMission()
        {
            can_averages = false;
            can_stop = false;
            can_trigger = false;

            // 0xFFFFFFFF means no stop time is set.
            stop = 0xFFFFFFFF;
            averages = 3;
        }
        /// <summary>
        /// Member-by-member copy. Fields missing from this initializer silently fall back to their
        /// defaults in the copy.
        /// </summary>
        public SterilDiskMission Clone()
        {
            return new SterilDiskMission
            {
                start = start,
                period = period,
                flags = flags,

                epoch = epoch,
                time = time,
                next = next,
                averages = averages,

                stop = stop,
                checkPeriod = checkPeriod,
                checkTrigger = checkTrigger,

                can_averages = can_averages,
                can_stop = can_stop,
                can_trigger = can_trigger
            };
        }
    }
}
