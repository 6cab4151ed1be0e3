/*
 * Plain field holder that carries ids, names and a block flag into DAL's write methods.
 */
using System;

public class BAL
{
    public int Pid;
    public int IsBlock;
    public int sid;
    public string sname;
    public int cid;
    public string cname;
    public int catid;
    public string cat;
    public int scatid;
    public string scat;
}
