using LorleTor;

namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Funzione per il calcolo delle coordinate cartesiane LL nel riferimento catastale italiano 
    /// </summary>
    /// <param name="dLat">Latitudine in gradi decimali</param>
    /// <param name="dLon">Longitudine in gradi decimali</param>
    /// <param name="dN">Coordinata nord in metri rispetto al sistema di coordinate catastale italiano</param>
    /// <returns></returns>
    public delegate bool TProcCalcN (double dLat, double dLon, out double dN);


    /// <summary>
    /// Funzione per la conversione delle coordinate dal sistema cartesiano catastale italiano in latitudine longitudine
    /// </summary>
    /// <param name="dE">Coordinata est in metri rispetto al sistema di coordinate catastale italiano</param>
    /// <param name="dN">Coordinata nord in metri rispetto al sistema di coordinate catastale italiano</param>
    /// <param name="dZ">Coordinata height in metri</param>
    /// <param name="dLat">Latitudine in gradi decimali</param>
    /// <param name="dLong">Longitudine in gradi decimali</param>
    /// <param name="dHeight">Altezza in metri</param>
    /// <returns></returns>
    public delegate bool TProcCalculateLL (double dE, double dN, TDouble dZ, out double dLat, out double dLong, out double dHeight);


    /// <summary>
    /// Funzione per la conversione delle coordinate dal sistema WGS84 nel sistema di coordinate catastale italiano
    /// </summary>
    /// <param name="dLat">Latitudine in gradi decimali</param>
    /// <param name="dLong">Longitudine in gradi decimali</param>
    /// <param name="dHeight">Altezza in metri</param>
    /// <param name="dE">Coordinata est in metri rispetto al sistema di coordinate catastale italiano</param>
    /// <param name="dN">Coordinata nord in metri rispetto al sistema di coordinate catastale italiano</param>
    /// <param name="dZ">Coordinata z in metri</param>
    /// <returns></returns>
    public delegate bool TProcCalculateNE (double dLat, double dLong, double dHeight, out double dE, out double dN, out double dZ);
}
