/*
 * Holds a fixed table of Portuguese user-interface texts and returns one by its position in the
 * table. Callers pass a numeric index, so the meaning of each position is set only by the order of
 * the entries. Changing that order changes the text every caller receives.
 */
namespace DL5c
{
    /// <summary>
    /// Each instance builds its own copy of the message array, because the field is an instance
    /// field with an initializer.
    /// </summary>
    class Portugese
    {
        /// <summary>
        /// Returns the entry at Inx with no bounds check, so an index below zero, or at or beyond
        /// the array length, throws IndexOutOfRangeException. There is no fallback text.
        /// </summary>
        public string GetMessage(int Inx)   
        {
            return strMessage[Inx];
        }        
        /// <summary>
        /// Entries are positional, so inserting or removing one shifts every later index. Some
        /// texts appear at more than one position, such as "Relatório de Fusão" and "Cordão
        /// Inicial". Equal strings therefore cannot be merged without changing the indices callers
        /// rely on. Embedded \n line breaks, escaped quotes, and leading or trailing spaces are
        /// part of the returned text, so they reach the caller unchanged.
        /// </summary>
        private string[] strMessage = new string[] { "File", "Saída", "Ajustes", "Salvar", "Cancelar", "Idioma", "Configuração", "Operador", "<< Voltar", "Próximo >>", "Permitir mudança para Inglês", "Mudar data e hora", "ID #:", "Trabalho #:", "Fusão #:", "Maquina", "ID:", "Modelo:", "Área do Pistão:", "Não Relacionado", "Processo", "Tipo de Fusão:", "Especificação:", "Aquecedor", "Fusão de Topo", "Fusão de Sela", "Fusão de parede Dupla",
        "ASTM Standard F2620", "ISO 21307 Simples PI alta",
        "ISO 21307 Simples PI baixa",
        "ISO 21307 Dupla PI baixa",
        "British Gas PE100/PE80", "British Profuse",
        "British Water PE100/PE80", "Unidades de Pressão:", "Unidades de Temperatura:", "Material:", "Tamanho:", "Espessura:", "Pressão Interfacial", "Lábio", "Aquecer", "Fusão", "Resfriar", "Tubo", "Em breve...", "Este recurso será implementado no futuro.",
        "Notas (Opcional)", "Mais caracteres podem ser inseridos após a fusão..", "Número de caracteres restantes: ", "Pressão de Arraste", "Ajustar Arraste", "a ", "Calculado", "Siga o procedimento correto para determinar o arraste\n em seguida pulse\n\"Ajustar Arraste: a ", "\npara pressão de arraste como padrão\nou pulse\n\"Ajustar Arraste: Calculado\"",
        "Preparação", "Lábio:\nAquecimento:\nFusão:\nResfriamento:",
        "Pressione \"Registro > Início\" Para começar o registro, feche o carro de mordaças para aquecer o tubo.",
        "Registrando...", "Transcorrido ", "Reiniciar Cronômetro", "Parar", "Sim", " Pontos de registro", "registro...", "Iniciar", "Relatório de Fusão", "Relatório", "Licença do Software", "Introduza abaixo o número de licença de 20-caracteres em grupos de 5 caracteres:", "Se você não tem o número de licença, por favor contate AlreTix e forneça o número de série.: ", "Sobre", "Direitos Autorais", "Relatório de Fusão", "Abrir/Fechar:", "Trabalho", "Fusão", "Por", "em", "para", "Data/Hora: ", "Fusão Nº.: ", "Trabalho Nº.: ", "Operador: ", "Maq. ID: ", "Modelo: ", "Área do Pistão: ", "Tubo: ", "Página", "Notas", "Pressões", " e Tempos", "PIF", "Recomendado", "Computador: ", "Software: ", "Firmware: ", "Calibração: ", "Gráfico Inicial", "Faixa de Busca", "Gráfico de Retirada do Aquecedor (localização aproximada)", "Resumo Gráfico", "Pontos de registro", "Minutos", "Segundos", "Abrir...", "Fim", "Adicionar Anotações", "Uma vez adicionadas, as anotaciones no podran ser modificadas o eliminadas.", "Pode adicionar", "caracteres", "Tem certeza de que deseja descartar notas inseridas?", "Por favor Confirmar", "e Tempos", "Utilizar esta informação para a próxima fusão?", "Próxima Fusão", "Não", "Conexão", "Conexão de Serviço", "Conexão T", "Conexão de Derivação", "Conexão T água", "Principal", "Saída", "Base", "Redonda", "Retangular", "Introduza as Forças mostradas na etiqueta", "Calcular Pressões", "Base da conexão", "Parâmetros", "Forças mostradas na etiqueta", "OD", "Diâmetro do furo da base.", "Comprimento da base", "Largura da base.", "Pol.", "Forças", "Não Info", "Inf. Erro", "Calibrar", "Erro Comun.", "Tubo Externo", "Tubo Interno","Tipo", "Inválida","Não calibrado","Desconhecido","CRC Erro","Pronto para registro", "Calibre a máquina com os parámetros calculados.", "Use o teclado ou as frechas arriba/abajo para registrar a temperatura do aquecedor.", "Indicador Externo", "Analisar", "Para mover um ponto de dados de cada vez, clique para selecionar a barra deslizante, em seguida, use as setas do teclado.",
            "imprimir", "em", "delta", "impressão em lote", "Pressão Interfacial",
            "Versão dados incorretos",
            "Cordão Inicial", "Aquecimento", "Cordão Mínimo", "Resfriamento", "Cordão Inicial", "Arraste", "Fuse To Pipe: ",
            "Project Name: ",
            "Aborted Joint: ",
            "Project Number: ",
            "Pull Number: ",
            "Jobsite: ",
            "Ambient Temperature: ",
            "Pipe Temperature: ",
            "Weather Conditions: ",
            "Wind: ",
            "Debeading Required: ",
            "Intermediate Fusion: ",
            "Final Pipe Temperature: ",
            "Production Data",
            "Left Pipe: ",
            "Lot Number: ",
            "Production Date: ",
            "Production Time: ",
            "Pipe Length: ",
            "Right Pipe: ",
            "Facing Pressure: ",
            "Vehicle Serial: ",
            "Carriage Serial: ", "" };
    }
}
