/*
 * Creates two database tables when the page loads. For each table it builds a list of column
 * definitions and passes it, with a constraint list, to ALVATIA.Tables.Create: first Dentistas,
 * then Dicas.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class DataBaseCreate : System.Web.UI.Page
{
    /// <summary>
    /// This runs on every request for this page, so both Create calls are made each time the page
    /// is loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {        
        //Exemplo de Como Criar uma tabela (ALVATIA.Tables.Create)
        List<ALVATIA.Tables.Columns> colunas = new List<ALVATIA.Tables.Columns>();
        colunas.Add(new ALVATIA.Tables.Columns("IdDentista", "int", null, false, true, null, true));
        colunas.Add(new ALVATIA.Tables.Columns("Nome", "varchar", "200"));
        colunas.Add(new ALVATIA.Tables.Columns("Especialidade", "varchar", "max"));
        colunas.Add(new ALVATIA.Tables.Columns("Endereco", "varchar", "300"));
        colunas.Add(new ALVATIA.Tables.Columns("Telefone", "varchar", "30"));
        colunas.Add(new ALVATIA.Tables.Columns("Mapa", "varchar", "500"));
        // The constraint list is left empty, so Dentistas is created from its column definitions
        // alone.
        List<ALVATIA.Tables.Constraints> restricoes = new List<ALVATIA.Tables.Constraints>();
        ALVATIA.Tables.Create("Dentistas", colunas, restricoes);
        
        //Tabela Dicas
        colunas = new List<ALVATIA.Tables.Columns>();
        colunas.Add(new ALVATIA.Tables.Columns("IdDica", "int", null, false, true, null, true));
        colunas.Add(new ALVATIA.Tables.Columns("Titulo", "varchar", "200"));
        colunas.Add(new ALVATIA.Tables.Columns("Texto", "varchar", "max"));
        colunas.Add(new ALVATIA.Tables.Columns("Data", "datetime"));
        restricoes = new List<ALVATIA.Tables.Constraints>();
        ALVATIA.Tables.Create("Dicas", colunas, restricoes);
        
        
        
        
    }
}
