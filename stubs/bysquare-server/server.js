// Stand-in for the by square QR service, for runs and tests on this machine (the real service
// can't be had here). It takes the XML that BySquare.PrepareXml writes at POST /api/generateQR,
// checks it against the one account it is started with (BYSQUARE_USERNAME, BYSQUARE_PASSWORD),
// makes the Pay by square string with the bysquare package and draws it as a PNG with qrcode.
import http from "node:http";
import { XMLParser } from "fast-xml-parser";
import { ValidationError, Version } from "bysquare";
import { encode, PaymentOptions } from "bysquare/pay";
import QRCode from "qrcode";

const port = Number(process.env.PORT || 5080);
const parser = new XMLParser({ ignoreAttributes: true, removeNSPrefix: true, parseTagValue: false });

function escape(text) {
	return String(text).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;");
}

// HandleErrorResponse reads the first three children as code, message and detail.
function errorResponse(code, message, detail) {
	return `<ErrorResponse><Code>${code}</Code><Message>${escape(message)}</Message><Detail>${escape(detail)}</Detail></ErrorResponse>`;
}

function paymentOrder(payment) {
	return {
		type: PaymentOptions.PaymentOrder,
		amount: Number(payment.Amount),
		currencyCode: payment.CurrencyCode,
		paymentDueDate: payment.PaymentDueDate.replace(/-/g, ""),
		variableSymbol: payment.VariableSymbol,
		constantSymbol: payment.ConstantSymbol,
		specificSymbol: payment.SpecificSymbol,
		paymentNote: payment.PaymentNote,
		bankAccounts: [{ iban: payment.BankAccounts.BankAccount.IBAN }],
		beneficiary: {
			name: payment.BeneficiaryName,
			street: payment.BeneficiaryAddressLine1,
			city: payment.BeneficiaryAddressLine2,
		},
	};
}

async function generate(body) {
	const request = parser.parse(body).BySquareXmlDocuments;
	if (request.Username !== process.env.BYSQUARE_USERNAME || request.Password !== process.env.BYSQUARE_PASSWORD) {
		return [401, errorResponse(401, "Unauthorized", "Wrong user name or password")];
	}
	const payment = paymentOrder(request.Documents.Pay.Payments.Payment);
	try {
		// From version 1.2.0 on a beneficiary name is required, and the dialog lets it stay empty.
		const version = payment.beneficiary.name ? Version["1.2.0"] : Version["1.1.0"];
		const qrString = encode({ invoiceId: request.Documents.Pay.InvoiceID, payments: [payment] }, { deburr: true, validate: true, version });
		const png = await QRCode.toBuffer(qrString, { type: "png" });
		return [200, `<ImageSetOfQRCodes>${png.toString("base64")}</ImageSetOfQRCodes>`];
	} catch (error) {
		if (error instanceof ValidationError) {
			return [400, errorResponse(400, "Invalid payment", error.message)];
		}
		throw error;
	}
}

http.createServer((req, res) => {
	let body = "";
	req.setEncoding("utf8");
	req.on("data", (chunk) => body += chunk);
	req.on("end", async () => {
		let status, xml;
		try {
			if (req.method !== "POST" || req.url !== "/api/generateQR") {
				throw new Error(`No such endpoint: ${req.method} ${req.url}`);
			}
			[status, xml] = await generate(body);
		} catch (error) {
			[status, xml] = [500, `<string>${escape(error.message)}</string>`];
		}
		res.writeHead(status, { "Content-Type": "text/xml; charset=utf-8" });
		res.end(xml);
	});
}).listen(port, "127.0.0.1", () => console.log(`by square stand-in listening on http://127.0.0.1:${port}/api/generateQR`));
