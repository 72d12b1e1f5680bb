/*
 * Base for receipts parsed as record-based tracks; they can be read, but Scrivi always throws
 * NotSupportedException.
 */
using System;
using StruttureTracciati;

namespace Fiscali.Ricevute
{
    public abstract class CRicevuta : CTracciatoConRecord
    {
        public override string Scrivi()
        {
            throw new NotSupportedException("Per la Ricevuta non è necessario generare nuovamente il testo.");
        }
    }
}
