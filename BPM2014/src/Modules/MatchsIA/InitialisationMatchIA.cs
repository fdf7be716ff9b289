/*
 * A class whose only constructor is empty; it holds no fields and does no work.
 */
using WELVIVO;
using System.Data.SqlServerCe;
using System.Data.Common;
using CONSTANTES;

namespace BPM2014.Modules.MatchsIA 
{
    class InitialisationMatchIA
    {
        public InitialisationMatchIA()
        {
            
        }
        
    }
}
